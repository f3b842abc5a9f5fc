using System;
using System.Windows.Forms;

namespace jalvolio.Opc.OpcWatch
{
	/// <summary>
	/// Fragt den Pfad eines Watch-Items ab ("&lt;Server&gt;\&lt;Item-Id&gt;").
	/// </summary>
	internal class NewWatchDialog : Form
	{
		private System.Windows.Forms.Label		lblPath;
		private System.Windows.Forms.TextBox	txtPath;
		private System.Windows.Forms.Button		btnOk;
		private System.Windows.Forms.Button		btnCancel;

		#region Constructor

		internal NewWatchDialog()
		{
			InitializeComponent();
		}

		#endregion

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.lblPath = new System.Windows.Forms.Label();
			this.txtPath = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblPath
			// 
			this.lblPath.Location = new System.Drawing.Point(8, 8);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(360, 16);
			this.lblPath.Text = "Path (server\\item id):";
			// 
			// txtPath
			// 
			this.txtPath.Location = new System.Drawing.Point(8, 28);
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new System.Drawing.Size(360, 20);
			this.txtPath.TabIndex = 0;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(212, 60);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(293, 60);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// NewWatchDialog
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(376, 92);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.lblPath, this.txtPath, this.btnOk, this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewWatchDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Watch";
			this.ResumeLayout(false);
		}
		#endregion

		internal string Path
		{
			get { return this.txtPath.Text; }
		}
	}
}
