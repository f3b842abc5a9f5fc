using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalvolio.Opc.OpcWatch
{
	/// <summary>
	/// Fragt einen neuen Wert für ein Watch-Item ab.
	/// </summary>
	internal class NewValueDialog : InputDialog
	{
		private System.Windows.Forms.Label		lblInfo;
		private System.Windows.Forms.TextBox	txtValue;

		#region Constructor

		internal NewValueDialog()
		{
			this.lblInfo			= new Label();
			this.lblInfo.Bounds		= new Rectangle(8, 8, 360, 32);
			this.lblInfo.Name		= "lblInfo";
			this.txtValue			= new TextBox();
			this.txtValue.Bounds	= new Rectangle(8, 44, 360, 20);
			this.txtValue.Name		= "txtValue";
			this.InitializeDialog("NewValueDialog", "Set value", new Size(376, 108), this.lblInfo, this.txtValue);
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
