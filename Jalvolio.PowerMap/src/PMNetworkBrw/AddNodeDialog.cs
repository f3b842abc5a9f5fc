/*
 * Builds a resizable details list with four headed columns and anchored OK and Cancel buttons.
 * Rows come in through addRow and the choice goes out through getSelectedIndex, while the two list
 * handlers keep OK enabled only with a selection and let a double-click close the dialog as OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalvolio.PowerMap.PMNetworkBrw
{
	/// <summary>
	/// Lists device description files, one row each (folder, file and two further columns), and
	/// lets the user pick one. OK is only possible with a row selected.
	/// </summary>
	public class AddNodeDialog : System.Windows.Forms.Form
	{
		private ListView listFiles;
		private Button buttonOK;
		private Button buttonCancel;

		public AddNodeDialog()
		{
			this.listFiles = new ListView();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			// Layout is held back until every control is set up, then done once at ResumeLayout.
			this.SuspendLayout();

			this.listFiles.Location = new Point(8, 8);
			this.listFiles.Size = new Size(480, 240);
			this.listFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listFiles.View = View.Details;
			this.listFiles.FullRowSelect = true;
			// getSelectedIndex reads only the first selected index, so single selection keeps that
			// answer unique.
			this.listFiles.MultiSelect = false;
			// Keeps the chosen row highlighted while focus is on a button.
			this.listFiles.HideSelection = false;
			this.listFiles.Columns.Add("Directory", 180, System.Windows.Forms.HorizontalAlignment.Left);
			this.listFiles.Columns.Add("File", 140, System.Windows.Forms.HorizontalAlignment.Left);
			this.listFiles.Columns.Add("Type", 70, System.Windows.Forms.HorizontalAlignment.Left);
			this.listFiles.Columns.Add("Description", 86, System.Windows.Forms.HorizontalAlignment.Left);
			this.listFiles.SelectedIndexChanged += new EventHandler(this.listFiles_SelectedIndexChanged);
			this.listFiles.DoubleClick += new EventHandler(this.listFiles_DoubleClick);

			this.buttonOK.Text = "OK";
			this.buttonOK.Location = new Point(332, 256);
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.DialogResult = DialogResult.OK;
			// Starts disabled because no row is selected yet; listFiles_SelectedIndexChanged turns
			// it on.
			this.buttonOK.Enabled = false;

			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Location = new Point(413, 256);
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.DialogResult = DialogResult.Cancel;

			this.ClientSize = new Size(496, 288);
			this.Controls.Add(this.listFiles);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Add node";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The first string becomes the row's text in the Directory column and each further string
		/// fills the next column, e.g. {folder, file, type, description}.
		/// </summary>
		public void addRow(string[] columns)
		{
			listFiles.Items.Add(new ListViewItem(columns));
		}

		/// <summary>
		/// Position of the chosen row in the order the rows were added, or -1.
		/// </summary>
		public int getSelectedIndex()
		{
			if (listFiles.SelectedIndices.Count == 0)
			{
				return -1;
			}
			return listFiles.SelectedIndices[0];
		}

		private void listFiles_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Runs on every selection change, including when the selection is cleared, so OK goes
			// back to disabled.
			buttonOK.Enabled = listFiles.SelectedIndices.Count > 0;
		}

		private void listFiles_DoubleClick(object sender, EventArgs e)
		{
			// A double-click with no row selected leaves the dialog open; with one, setting
			// DialogResult closes the modal dialog as OK.
			if (listFiles.SelectedIndices.Count > 0)
			{
				DialogResult = DialogResult.OK;
			}
		}
	}
}
