/*
 * Small dialog with one text box. Callers set RecorderName before showing it and read it back
 * afterwards, because both buttons close the form through their DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace qualelia.Client
{
	/// <summary>
	/// Asks for a new name of a recorder view.
	/// </summary>
	public class RenameRecorderForm : Form
	{
		private TextBox tbName;

		public RenameRecorderForm()
		{
			Text = qualelia.Utility.Localizer.GetString("Rename");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(300, 70);
			tbName = new TextBox();
			tbName.SetBounds(10, 10, 280, 20);
			Button btOk = new Button();
			btOk.Text = "OK";
			// With AcceptButton pointing here too, Enter or a click returns OK without any check,
			// so an empty name comes back as is.
			btOk.DialogResult = DialogResult.OK;
			btOk.SetBounds(130, 40, 75, 23);
			Button btCancel = new Button();
			btCancel.Text = "Cancel";
			btCancel.DialogResult = DialogResult.Cancel;
			btCancel.SetBounds(215, 40, 75, 23);
			Controls.AddRange(new Control[] { tbName, btOk, btCancel });
			AcceptButton = btOk;
			CancelButton = btCancel;
		}

		public string RecorderName
		{
			// Reads the box directly, so after Cancel it still returns whatever was typed.
			get { return tbName.Text; }
			set { tbName.Text = value; }
		}
	}
}
