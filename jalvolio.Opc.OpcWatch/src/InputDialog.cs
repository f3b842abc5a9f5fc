using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalvolio.Opc.OpcWatch
{
	/// <summary>
	/// Grundform der Watch-Dialoge: ein Label, ein Eingabefeld und OK/Abbrechen unten rechts.
	/// </summary>
	internal class InputDialog : Form
	{
		/// <summary>
		/// Lays the dialog out; the input comes first in the tab order, OK and Cancel follow.
		/// </summary>
		protected void InitializeDialog(string name, string text, Size clientSize, Label label, Control input)
		{
			Button btnOk				= new Button();
			Button btnCancel			= new Button();
			this.SuspendLayout();
			input.TabIndex				= 0;
			btnOk.DialogResult			= DialogResult.OK;
			btnOk.Location				= new Point(clientSize.Width - 164, clientSize.Height - 32);
			btnOk.Name					= "btnOk";
			btnOk.TabIndex				= 1;
			btnOk.Text					= "OK";
			btnCancel.DialogResult		= DialogResult.Cancel;
			btnCancel.Location			= new Point(clientSize.Width - 83, clientSize.Height - 32);
			btnCancel.Name				= "btnCancel";
			btnCancel.TabIndex			= 2;
			btnCancel.Text				= "Cancel";
			this.AcceptButton			= btnOk;
			this.CancelButton			= btnCancel;
			this.ClientSize				= clientSize;
			this.Controls.AddRange(new Control[] {label, input, btnOk, btnCancel});
			this.FormBorderStyle		= FormBorderStyle.FixedDialog;
			this.MaximizeBox			= false;
			this.MinimizeBox			= false;
			this.Name					= name;
			this.ShowInTaskbar			= false;
			this.StartPosition			= FormStartPosition.CenterParent;
			this.Text					= text;
			this.ResumeLayout(false);
		}
	}
}
