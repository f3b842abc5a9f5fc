using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalvolio.PowerMap.PMNetworkBrw
{
	/// <summary>
	/// Small modeless window with a text line and a progress bar, shown while a long action runs
	/// on the UI thread; each update repaints it at once.
	/// </summary>
	public class ProgressBarView : System.Windows.Forms.Form
	{
		private Label labelInformation;
		private ProgressBar progressBar;

		public ProgressBarView(int minimum, int maximum)
		{
			this.labelInformation = new Label();
			this.progressBar = new ProgressBar();
			this.SuspendLayout();

			this.labelInformation.Location = new Point(12, 12);
			this.labelInformation.Size = new Size(360, 20);

			this.progressBar.Location = new Point(12, 38);
			this.progressBar.Size = new Size(360, 20);
			this.progressBar.Minimum = minimum;
			this.progressBar.Maximum = maximum;
			this.progressBar.Step = 1;

			this.ClientSize = new Size(384, 70);
			this.Controls.Add(this.labelInformation);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "PowerMap";
			this.ResumeLayout(false);
		}

		public void SetInformationText(string text)
		{
			labelInformation.Text = text;
			Refresh();
		}

		/// <summary>
		/// Moves the bar on by the given number of steps; it stops at the maximum.
		/// </summary>
		public void IncreaseProgressBar(int steps)
		{
			progressBar.Value = Math.Min(progressBar.Maximum, progressBar.Value + steps);
			Refresh();
		}
	}
}
