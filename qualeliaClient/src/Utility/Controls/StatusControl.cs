/*
 * Shows a state as the background colour of a read-only text box: Ok uses the ok colour, Error the
 * error colour, and Blink starts on the error colour, after which a 500 ms timer swaps it with the
 * blink colour on each tick. UpdateStatus applies the state and starts or stops the timer; setting
 * Status or any of the colours calls it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace qualelia.Utility.Controls
{
	public class StatusControl : TextBox
	{
		public enum State
		{
			Ok,
			Blink,
			Error
		}

		protected State status;
		protected Color okColor;
		protected Color errorColor;
		protected Color blinkColor;

		protected Timer timer;

		public StatusControl() : base()
		{
			BorderStyle = BorderStyle.FixedSingle;
			ReadOnly = true;

			timer = new Timer();
			timer.Interval = 500;
			timer.Tick += new EventHandler(OnTimerTick);
			timer.Enabled = false;

			okColor = Color.LimeGreen;
			errorColor = Color.Red;
			blinkColor = SystemColors.Control;

			this.status = StatusControl.State.Ok;
			// The field is set directly, so this call is what applies the initial colour.
			this.UpdateStatus();
		}

		public State Status
		{
			get {return status;}
			set
			{
				// Returns early for the same state, so the current colour and timer are left as
				// they are.
				if(status == value)
					return;

				status = value;
				this.UpdateStatus();
			}
		}

		public Color OkColor
		{
			get {return okColor;}
			set
			{
				okColor = value;
				this.UpdateStatus();
			}
		}
        
		public Color ErrorColor
		{
			get {return errorColor;}
			set
			{
				errorColor = value;
				this.UpdateStatus();
			}
		}

		public Color BlinkColor
		{
			get {return blinkColor;}
			set
			{
				blinkColor = value;
				this.UpdateStatus();
			}
		}
        
		protected void UpdateStatus()
		{
			switch(status)
			{
				case State.Ok:
					timer.Enabled = false;
					BackColor = okColor;
					break;
				case State.Blink:
					BackColor = errorColor;
					timer.Enabled = true;
					break;
				case State.Error:
					timer.Enabled = false;
					BackColor = errorColor;
					break;
			}
		}

		private void OnTimerTick(Object sender, EventArgs e)
		{
			if(BackColor == blinkColor)
				BackColor = errorColor;
			else
				BackColor = blinkColor;
		}
	}
}
