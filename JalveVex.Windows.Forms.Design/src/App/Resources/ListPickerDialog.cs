/*
 * A small modal dialog that lists strings and returns the position the user picks. The OK button
 * starts disabled and is enabled only while an item is selected. Double-clicking a selected item
 * also confirms the dialog. ChooseItem creates, shows and disposes the dialog, returning the
 * selected index on OK and -1 otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using L = JalveVex.Localized.Localizer;

namespace App.Resources
{
	/// <summary>
	/// Lets the user pick one entry of a list (the data member of a nested list).
	/// </summary>
	internal class ListPickerDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox itemList;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		internal ListPickerDialog( string[] items )
		{
			this.InitializeComponent();
			// AddRange throws ArgumentNullException when items is null, and the order of the array
			// is the order of the indices returned.
			this.itemList.Items.AddRange( items );
		}

		private void InitializeComponent()
		{
			this.itemList = new System.Windows.Forms.ListBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// itemList
			// 
			this.itemList.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
				| System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.itemList.BackColor = System.Drawing.SystemColors.Info;
			this.itemList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.itemList.IntegralHeight = false;
			this.itemList.ItemHeight = 16;
			this.itemList.Location = new System.Drawing.Point( 8, 8 );
			this.itemList.Name = "itemList";
			this.itemList.Size = new System.Drawing.Size( 304, 280 );
			this.itemList.TabIndex = 0;
			this.itemList.SelectedIndexChanged += new System.EventHandler( this.OnSelectionChanged );
			this.itemList.DoubleClick += new System.EventHandler( this.OnItemDoubleClick );
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonOK.BackColor = System.Drawing.SystemColors.Info;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Enabled = false;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.Location = new System.Drawing.Point( 328, 16 );
			this.buttonOK.Name = L.ColumnSelectionDlg.buttonOK;
			this.buttonOK.Size = new System.Drawing.Size( 96, 32 );
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = L.ColumnSelectionDlg.OK;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonCancel.BackColor = System.Drawing.SystemColors.Info;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Location = new System.Drawing.Point( 328, 56 );
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size( 96, 32 );
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			// 
			// ListPickerDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size( 6, 15 );
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size( 432, 292 );
			this.Controls.Add( this.buttonCancel );
			this.Controls.Add( this.buttonOK );
			this.Controls.Add( this.itemList );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ListPickerDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Data member";
			this.ResumeLayout( false );
		}

		private void OnSelectionChanged( object sender, System.EventArgs e )
		{
			this.buttonOK.Enabled = this.itemList.SelectedIndex != -1;
		}

		private void OnItemDoubleClick( object sender, System.EventArgs e )
		{
			// A double-click that leaves nothing selected keeps the dialog open. Setting
			// DialogResult closes the modal form.
			if( this.itemList.SelectedIndex != -1 )
				this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Returns the index of the chosen item, or -1 when the dialog is cancelled.
		/// </summary>
		internal static int ChooseItem( string[] items )
		{
			// The selected index is read before the using block disposes the dialog.
			using( ListPickerDialog dialog = new ListPickerDialog( items ) )
			{
				if( dialog.ShowDialog() == DialogResult.OK )
					return dialog.itemList.SelectedIndex;
				return -1;
			}
		}
	}
}
