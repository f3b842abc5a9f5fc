/*
 * Builds a dialog with a label and a numeric field for an update rate in milliseconds, hands both
 * to the base class's InitializeDialog, and reads and writes the field's value through UpdateRate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalvolio.Opc.OpcWatch
{
	/// <summary>
	/// Fragt die Update-Rate (ms) eines Watch-Items ab.
	/// </summary>
	internal class SetUpdateRateDialog : InputDialog
	{
		private System.Windows.Forms.NumericUpDown	nudRate;

		#region Constructor

		internal SetUpdateRateDialog()
		{
			Label lblRate			= new Label();
			lblRate.Bounds			= new Rectangle(8, 10, 120, 16);
			lblRate.Name			= "lblRate";
			lblRate.Text			= "Update rate (ms):";
			this.nudRate			= new NumericUpDown();
			this.nudRate.Increment	= 100;
			this.nudRate.Bounds		= new Rectangle(132, 8, 112, 20);
			this.nudRate.Maximum	= 3600000;
			this.nudRate.Name		= "nudRate";
			this.InitializeDialog("SetUpdateRateDialog", "Update rate", new Size(252, 72), lblRate, this.nudRate);
		}

		#endregion

		internal decimal UpdateRate
		{
			get { return this.nudRate.Value; }
			// NumericUpDown rejects values outside its range (0 to 3600000 here) with an
			// ArgumentOutOfRangeException, so callers must clamp first.
			set { this.nudRate.Value = value; }
		}
	}
}
