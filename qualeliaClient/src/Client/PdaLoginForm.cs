/*
 * Dialog that asks for a user name and password and prefills both boxes from the constructor
 * arguments. The two server references are held only so the OK handler can pass them, with the
 * typed values, to TryToConnect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace qualelia.Client
{
	/// <summary>
	/// Login to a password protected PDA server. OK tries the connection with the entered user
	/// and password and closes only when the server accepts them.
	/// </summary>
	public class PdaLoginForm : Form
	{
		/// <summary>
		/// Kept unchanged from construction and used only in btOk_Click.
		/// </summary>
		private IPdaServer2 pdaServer;
		private qualeliaServer server;
		private TextBox tbUser;
		private TextBox tbPassword;

		public PdaLoginForm(IPdaServer2 pdaServer, qualeliaServer server, string userName, string password)
		{
			this.pdaServer = pdaServer;
			this.server = server;
			Text = "Login";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(300, 105);
			Label lbUser = new Label();
			lbUser.Text = "User:";
			lbUser.SetBounds(10, 13, 70, 20);
			tbUser = new TextBox();
			tbUser.SetBounds(85, 10, 205, 20);
			tbUser.Text = userName;
			Label lbPassword = new Label();
			lbPassword.Text = "Password:";
			lbPassword.SetBounds(10, 43, 70, 20);
			tbPassword = new TextBox();
			tbPassword.SetBounds(85, 40, 205, 20);
			tbPassword.UseSystemPasswordChar = true;
			tbPassword.Text = password;
			Button btOk = new Button();
			btOk.Text = "OK";
			btOk.SetBounds(130, 72, 75, 23);
			// OK has no DialogResult, unlike Cancel, so neither a click nor Enter closes the form
			// by itself; the handler decides.
			btOk.Click += new EventHandler(btOk_Click);
			Button btCancel = new Button();
			btCancel.Text = "Cancel";
			btCancel.DialogResult = DialogResult.Cancel;
			btCancel.SetBounds(215, 72, 75, 23);
			Controls.AddRange(new Control[] { lbUser, tbUser, lbPassword, tbPassword, btOk, btCancel });
			AcceptButton = btOk;
			CancelButton = btCancel;
		}

		private void btOk_Click(object sender, EventArgs e)
		{
			try
			{
				server.TryToConnect(pdaServer, tbUser.Text, tbPassword.Text);
				// Reached only when TryToConnect returns without throwing, and setting
				// DialogResult is what closes the modal dialog.
				DialogResult = DialogResult.OK;
			}
			catch (QualeliaLoginException ex)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Selecting the rejected password lets the next keystrokes replace it, so a retry
				// needs no clearing.
				tbPassword.SelectAll();
				tbPassword.Focus();
			}
		}
	}
}
