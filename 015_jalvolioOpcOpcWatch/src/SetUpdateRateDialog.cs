using System;
using System.Windows.Forms;

namespace jalvolio.Opc.OpcWatch
{
	/// <summary>
	/// Fragt die Update-Rate (ms) eines Watch-Items ab.
	/// </summary>
	internal class SetUpdateRateDialog : Form
	{
		private System.Windows.Forms.Label			lblRate;
		private System.Windows.Forms.NumericUpDown	nudRate;
		private System.Windows.Forms.Button			btnOk;
		private System.Windows.Forms.Button			btnCancel;

		#region Constructor

		internal SetUpdateRateDialog()
		{
			InitializeComponent();
		}

		#endregion

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.lblRate = new System.Windows.Forms.Label();
			this.nudRate = new System.Windows.Forms.NumericUpDown();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudRate)).BeginInit();
			this.SuspendLayout();
			// 
			// lblRate
			// 
			this.lblRate.Location = new System.Drawing.Point(8, 10);
			this.lblRate.Name = "lblRate";
			this.lblRate.Size = new System.Drawing.Size(120, 16);
			this.lblRate.Text = "Update rate (ms):";
			// 
			// nudRate
			// 
			this.nudRate.Increment = new decimal(new int[] {100, 0, 0, 0});
			this.nudRate.Location = new System.Drawing.Point(132, 8);
			this.nudRate.Maximum = new decimal(new int[] {3600000, 0, 0, 0});
			this.nudRate.Name = "nudRate";
			this.nudRate.Size = new System.Drawing.Size(112, 20);
			this.nudRate.TabIndex = 0;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(88, 40);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(169, 40);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// SetUpdateRateDialog
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(252, 72);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.lblRate, this.nudRate, this.btnOk, this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetUpdateRateDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Update rate";
			((System.ComponentModel.ISupportInitialize)(this.nudRate)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		internal decimal UpdateRate
		{
			get { return this.nudRate.Value; }
			set { this.nudRate.Value = value; }
		}
	}
}
