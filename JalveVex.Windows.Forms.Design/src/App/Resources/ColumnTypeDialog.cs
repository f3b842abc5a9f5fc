/*
 * Presents a list of column types and adds a new instance of the chosen one to a grid at design
 * time. The list holds Column, HierachyColumn and TreeViewColumn, then the types from
 * ColumnCollectionEditor.GetColumnTypes. Selecting an entry stores its type and enables Add, and
 * each Add click creates one more column.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using JalveVex.Windows.Forms;
using JalveVex.Windows.Forms.Design;
using JalveVex.Windows.Forms.Grids;
using L = JalveVex.Localized.Localizer;

namespace App.Resources
{
	internal class ColumnTypeDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.ListBox columnList;
		private System.Windows.Forms.Button buttonAdd;
		private System.ComponentModel.Container components = null;
		private Type[] column_types = ColumnCollectionEditor.GetColumnTypes();
		Type selectedType = null;
		FlyGrid grid = null;

		internal ColumnTypeDialog( FlyGrid grid )
		{
			this.grid = grid;
			this.InitializeComponent();
			this.Initialize();
		}

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components !=null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			this.columnList = new System.Windows.Forms.ListBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// columnList
			// 
			this.columnList.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
				| System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.columnList.BackColor = System.Drawing.SystemColors.Info;
			this.columnList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.columnList.IntegralHeight = false;
			this.columnList.ItemHeight = 16;
			this.columnList.Location = new System.Drawing.Point( 8, 8 );
			this.columnList.Name = L.ColumnSelectionDlg.columnList;
			this.columnList.Size = new System.Drawing.Size( 304, 280 );
			this.columnList.TabIndex = 0;
			this.columnList.SelectedIndexChanged += new System.EventHandler( this.onColumnSelectionChanged );
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonOK.BackColor = System.Drawing.SystemColors.Info;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.Location = new System.Drawing.Point( 328, 56 );
			this.buttonOK.Name = L.ColumnSelectionDlg.buttonOK;
			this.buttonOK.Size = new System.Drawing.Size( 96, 32 );
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = L.ColumnSelectionDlg.OK;
			// 
			// buttonAdd
			// 
			this.buttonAdd.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonAdd.BackColor = System.Drawing.SystemColors.Info;
			this.buttonAdd.Enabled = false;
			this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAdd.Location = new System.Drawing.Point( 328, 16 );
			this.buttonAdd.Name = L.ColumnSelectionDlg.buttonAdd;
			this.buttonAdd.Size = new System.Drawing.Size( 96, 32 );
			this.buttonAdd.TabIndex = 3;
			this.buttonAdd.Text = L.ColumnSelectionDlg.Add;
			this.buttonAdd.Click += new System.EventHandler( this.OnAddClicked );
			// 
			// ColumnTypeDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size( 6, 15 );
			this.ClientSize = new System.Drawing.Size( 432, 292 );
			this.Controls.Add( this.buttonAdd );
			this.Controls.Add( this.buttonOK );
			this.Controls.Add( this.columnList );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = L.ColumnSelectionDlg.ColumnSelectionDlg;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = L.ColumnSelectionDlg.Columns;
			this.ResumeLayout( false );

		}

		void Initialize()
		{
			// Prepending the three base types keeps each list position equal to its index in
			// column_types, which onColumnSelectionChanged relies on.
			ArrayList l = new ArrayList( this.column_types );
			l.InsertRange( 0, new Type[] { typeof( Column ), typeof( HierachyColumn ), typeof( TreeViewColumn ) } );
			this.column_types = l.ToArray( typeof( Type ) ) as Type[];

			foreach( Type type in this.column_types )
				this.columnList.Items.Add( type.Name );
		}

		internal Type SelectedType
		{
			get{ return this.selectedType; }
		}

		private void onColumnSelectionChanged(object sender, System.EventArgs e)
		{
			// SelectedIndex indexes column_types directly, since the list items were added in that
			// same order.
			this.selectedType = this.column_types[this.columnList.SelectedIndex];
			this.buttonAdd.Enabled = true;
		}

		private void OnAddClicked(object sender, System.EventArgs e)
		{
			if( this.selectedType != null )
			{
				Column col = Activator.CreateInstance( this.selectedType ) as Column;
				// Example: with three existing columns, the caption is the localized column text
				// followed by "4".
				col.Caption = L.ColumnSelectionDlg.Column + ( this.grid.Columns.Items.Count + 1 ).ToString();
				if( col != null )
				{
					// The column is registered in the designer container first, and only then
					// appended to the grid's columns.
					this.grid.Site.Container.Add( col );
					this.grid.Columns.Items.Add( col );
				}
			}
		}
	}
}
