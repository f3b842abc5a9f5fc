using System;
using System.Windows.Forms;

namespace jalvolio.Opc.OpcWatch
{
	/// <summary>
	/// Fragt einen neuen Wert für ein Watch-Item ab.
	/// </summary>
	internal class NewValueDialog : Form
	{
		private System.Windows.Forms.Label		lblInfo;
		private System.Windows.Forms.TextBox	txtValue;
		private System.Windows.Forms.Button		btnOk;
		private System.Windows.Forms.Button		btnCancel;

		#region Constructor

		internal NewValueDialog()
		{
			InitializeComponent();
		}

		#endregion

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.lblInfo = new System.Windows.Forms.Label();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(8, 8);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(360, 32);
			// 
			// txtValue
			// 
			this.txtValue.Location = new System.Drawing.Point(8, 44);
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(360, 20);
			this.txtValue.TabIndex = 0;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(212, 76);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(293, 76);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// NewValueDialog
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(376, 108);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.lblInfo, this.txtValue, this.btnOk, this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewValueDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Set value";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Shows which item the value goes to.
		/// </summary>
		internal void SetInfo(string info)
		{
			this.lblInfo.Text = info;
		}

		internal string Value
		{
			get { return this.txtValue.Text; }
		}
	}
}
