/*
 * A small modal dialog for choosing a data file. The path is pre-filled from the first server
 * entry when that file exists, and the read-only text box can change only through the Search file
 * dialog. OK writes the chosen path into the first server entry of the shared ClientConfiguration,
 * while Cancel closes the dialog without changing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using qualelia.Utility;

namespace qualelia.Client
{
	 internal class FileSelectionForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btApply;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.Button btSearch;
		private ClientConfiguration clientConfig;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.HelpProvider helpProvider;

		/// <summary>
		/// The text box stays empty when there are no server entries or the stored address is not
		/// an existing file. A non-null helpProvider links the form to its help topic.
		/// </summary>
		public FileSelectionForm(ClientConfiguration config, System.Windows.Forms.HelpProvider helpProvider)
		{
			InitializeComponent();

			clientConfig = config;

			if (clientConfig.serverInfos.Length > 0 && File.Exists(clientConfig.serverInfos[0].Address))
			{
				txtFile.Text = clientConfig.serverInfos[0].Address;
			}

			this.AcceptButton = btApply;
			this.CancelButton = btCancel;

			btSearch.Text = Localizer.GetString("Search");

			this.helpProvider = helpProvider;
			if (helpProvider!=null)
			{
				helpProvider.SetShowHelp(this,true);
				helpProvider.SetHelpNavigator(this,HelpNavigator.Topic);
				helpProvider.SetHelpKeyword(this, "999.htm");
			}
		}

		/// <summary>
		/// The helpProvider passed to the constructor is disposed here as well, so the caller must
		/// not use it after the form is disposed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				if (helpProvider!=null)
				{
					helpProvider.Dispose();
				}
                helpProvider = null;
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.btCancel = new System.Windows.Forms.Button();
			this.btApply = new System.Windows.Forms.Button();
			this.lblFile = new System.Windows.Forms.Label();
			this.btSearch = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(387, 32);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(75, 23);
			this.btCancel.TabIndex = 3;
			this.btCancel.Text = "Cancel";
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// btApply
			// 
			this.btApply.Location = new System.Drawing.Point(306, 32);
			this.btApply.Name = "btApply";
			this.btApply.Size = new System.Drawing.Size(75, 23);
			this.btApply.TabIndex = 4;
			this.btApply.Text = "OK";
			this.btApply.Click += new System.EventHandler(this.btApply_Click);
			// 
			// lblFile
			// 
			this.lblFile.Location = new System.Drawing.Point(0, 8);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(74, 17);
			this.lblFile.TabIndex = 5;
			this.lblFile.Text = "File:";
			// 
			// btSearch
			// 
			this.btSearch.Location = new System.Drawing.Point(387, 3);
			this.btSearch.Name = "btSearch";
			this.btSearch.Size = new System.Drawing.Size(75, 23);
			this.btSearch.TabIndex = 2;
			this.btSearch.Text = "Search";
			this.btSearch.Click += new System.EventHandler(this.OnSearch);
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "dat";
			this.openFileDialog.SupportMultiDottedExtensions = true;
			// 
			// txtFile
			// 
			this.txtFile.Location = new System.Drawing.Point(80, 6);
			this.txtFile.Name = "txtFile";
			this.txtFile.ReadOnly = true;
			this.txtFile.Size = new System.Drawing.Size(301, 20);
			this.txtFile.TabIndex = 0;
			// 
			// FileSelectionForm
			// 
			this.AcceptButton = this.btApply;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(465, 62);
			this.Controls.Add(this.txtFile);
			this.Controls.Add(this.btSearch);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btApply);
			this.Controls.Add(this.lblFile);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FileSelectionForm";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void btApply_Click(object sender, System.EventArgs e)
		{
			// serverInfos must hold at least one entry. If the path is empty or the file is
			// missing, nothing happens and the dialog stays open. On success, the server type is
			// also switched to qualeliaFilesServer.
			this.Cursor = Cursors.WaitCursor;
			string filename = txtFile.Text;
			if (filename.Length > 0 && System.IO.File.Exists(filename))
			{
				clientConfig.serverInfos[0].Address = filename;
                clientConfig.serverInfos[0].SrvType = typeof (qualeliaFilesServer).ToString();
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// The only way to fill the read-only path box. Cancelling the file dialog keeps the
		/// previous path.
		/// </summary>
		private void OnSearch(object sender, System.EventArgs e)
		{
			if (this.openFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.txtFile.Text = this.openFileDialog.FileName;
			}
							
		}
	}
}
