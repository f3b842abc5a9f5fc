/*
 * Hosts a list of watched OPC variables, one row per watch, with columns supplied by an
 * OpcDataAdapter. AddPath and the context menu ask the adapter to add, remove, retarget or re-rate
 * a watch; rows are created, deleted or refreshed only in the WatchAdded, WatchRemoved and
 * WatchChanged handlers. Each row's Tag holds its WatchItem, and the item's LvItem points back to
 * the row. Adapter errors go to Error subscribers or to a message box. Row labels show the tag,
 * and editing a label edits the path through a two-pass BeforeLabelEdit sequence driven by a short
 * timer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace jalvolio.Opc.OpcWatch
{
	/// <summary>
	/// A watch that displays values of Da-Opc-variables.
	/// </summary>
	[Guid("14767D29-EFB9-4d53-B209-5B5D63DACAC2")]
	[ClassInterface(ClassInterfaceType.None)]
	public class OpcWatchControl : UserControl, IOpcWatchControl
	{
		/// <summary>
		/// Index of the sub-item whose text is put into the label for editing; with the adapter's
		/// column order this is the path.
		/// </summary>
		private const int COLUMN_TO_EDIT			= 1;
		private System.Windows.Forms.ListView		listView;
		private System.Windows.Forms.Timer			editTimer;
		private System.Windows.Forms.ContextMenu	contextMenu;
		private System.Windows.Forms.MenuItem		mitRemove;
		private System.Windows.Forms.MenuItem		mitSetValue;
		private System.Windows.Forms.MenuItem		mitSetPath;
		private System.Windows.Forms.MenuItem		mitSetUpdateRate;
		private System.Windows.Forms.MenuItem		mitNewWatch;
		private System.Windows.Forms.MenuItem		mitSpace_1;
		private System.ComponentModel.IContainer	components;

  
		#region Private Vars

		private	IDataAdapter			data;
		private NewWatchDialog			newWatchDialog;
		private NewValueDialog			newValueDialog;
		private SetUpdateRateDialog		setUpdateRateDialog;
		/// <summary>
		/// True between the first, cancelled BeforeLabelEdit and the timer-started edit; while it
		/// is set, data updates leave rows alone.
		/// </summary>
		private bool					inLabelEditMode;
		private HandleErrorDelegate		errorHandler;

		#endregion

		#region Constructor

		public OpcWatchControl()
		{
			InitializeComponent();
			this.Initialize();
		}

		#endregion

		#region Constructor / Destructor

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				this.CleanUp();
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.listView = new System.Windows.Forms.ListView();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.mitRemove = new System.Windows.Forms.MenuItem();
			this.mitNewWatch = new System.Windows.Forms.MenuItem();
			this.mitSpace_1 = new System.Windows.Forms.MenuItem();
			this.mitSetValue = new System.Windows.Forms.MenuItem();
			this.mitSetPath = new System.Windows.Forms.MenuItem();
			this.mitSetUpdateRate = new System.Windows.Forms.MenuItem();
			this.editTimer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// listView
			// 
			this.listView.ContextMenu = this.contextMenu;
			this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView.FullRowSelect = true;
			this.listView.LabelEdit = true;
			this.listView.Location = new System.Drawing.Point(0, 0);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(248, 184);
			this.listView.TabIndex = 0;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView_AfterLabelEdit);
			this.listView.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView_BeforeLabelEdit);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.mitRemove,
																						this.mitNewWatch,
																						this.mitSetUpdateRate,
																						this.mitSpace_1,
																						this.mitSetValue,
																						this.mitSetPath});
			this.contextMenu.Popup += new System.EventHandler(this.contextMenu_Popup);
			// 
			// mitRemove
			// 
			this.mitRemove.Index = 0;
			this.mitRemove.Text = "Remove watch";
			this.mitRemove.Click += new System.EventHandler(this.mitRemove_Click);
			// 
			// mitNewWatch
			// 
			this.mitNewWatch.Index = 1;
			this.mitNewWatch.Text = "New watch...";
			this.mitNewWatch.Click += new System.EventHandler(this.mitNewWatch_Click);
			// 
			// mitSpace_1
			// 
			this.mitSpace_1.Index = 2;
			this.mitSpace_1.Text = "-";
			// 
			// mitSetValue
			// 
			this.mitSetValue.Index = 3;
			this.mitSetValue.Text = "Set value...";
			this.mitSetValue.Click += new System.EventHandler(this.mitSetValue_Click);
			// 
			// mitSetPath
			// 
			this.mitSetPath.Index = 4;
			this.mitSetPath.Text = "Set path...";
			this.mitSetPath.Click += new System.EventHandler(this.mitSetPath_Click);
			// 
			// mitSetUpdateRate
			// 
			this.mitSetUpdateRate.Index = 5;
			this.mitSetUpdateRate.Text = "Set update rate...";
			this.mitSetUpdateRate.Click += new System.EventHandler(this.mitSetUpdateRate_Click);
			// 
			// editTimer
			// 
			this.editTimer.Interval = 50;
			this.editTimer.Tick += new System.EventHandler(this.editTimer_Tick);
			// 
			// OpcWatchControl
			// 
			this.Controls.Add(this.listView);
			this.Name = "OpcWatchControl";
			this.Size = new System.Drawing.Size(248, 184);
			this.ResumeLayout(false);
		}
		#endregion

		#region Public Method

		/// <summary>
		/// Same lock-free compare-and-swap subscription as the adapter's events.
		/// </summary>
		public event HandleErrorDelegate Error
		{
			add
			{
				HandleErrorDelegate d = this.errorHandler;
				HandleErrorDelegate e;
				do
				{
					e = d;
					d = Interlocked.CompareExchange(ref this.errorHandler, e + value, e);
				}
				while ((object)d != (object)e);
			}
			remove
			{
				HandleErrorDelegate d = this.errorHandler;
				HandleErrorDelegate e;
				do
				{
					e = d;
					d = Interlocked.CompareExchange(ref this.errorHandler, e - value, e);
				}
				while ((object)d != (object)e);
			}
		}
	

		#endregion

		#region Private Methods

		/// <summary>
		/// Initializes all watch stuff.
		/// </summary>
		private void Initialize()
		{
			this.data	= new OpcDataAdapter();
			this.data.SyncControl = this;
			this.data.WatchAdded	+= new WatchAddedDelegate(HandleWatchAdded);
			this.data.WatchRemoved	+= new WatchRemovedDelegate(HandleWatchRemoved);
			this.data.WatchChanged	+= new WatchChangedDelegate(HandleWatchChanged);
			this.data.Error			+= new ErrorDelegate(HandleError);

			this.listView.BeginUpdate();
			try
			{
				// Columns come from the adapter's header texts, so cell lookups by header in the
				// handlers below use strings the watch items understand.
				foreach (string column in this.data.Columns)
				{
					ColumnHeader columnHeader = new ColumnHeader();
					columnHeader.Text		  = column;
					this.listView.Columns.Add(columnHeader);
				}
			}
			finally
			{
				this.listView.EndUpdate();
			}
		}

		/// <summary>
		/// Releases all resources.
		/// </summary>
		private void CleanUp()
		{
			// The dialogs are created lazily and may still be null. Error is detached before the
			// adapter is disposed, so errors raised while disposing reach no handler of this
			// control.
			if (this.newWatchDialog != null)
				this.newWatchDialog.Dispose();

			if (this.newValueDialog != null)
				this.newValueDialog.Dispose();

			this.data.Error			-= new ErrorDelegate(HandleError);
			this.data.WatchChanged	-= new WatchChangedDelegate(HandleWatchChanged);
			this.data.WatchRemoved 	-= new WatchRemovedDelegate(HandleWatchRemoved);
			this.data.WatchAdded	-= new WatchAddedDelegate(HandleWatchAdded);

			this.data.SyncControl	= null;
			this.data.Dispose();
		}

		public void AddPath(string path)
		{
			this.data.AddWatch(path);
		}

		#endregion


		#region Context Menu and Popup Handling

		private void contextMenu_Popup(object sender, System.EventArgs e)
		{
			ListViewItem item			= this.GetItemUnderMouse();
			// Row-specific entries are enabled only when the mouse is over a row; New watch stays
			// available.
			this.mitRemove.Enabled		= (item != null);
			this.mitSetValue.Enabled	= (item != null);
			this.mitSetPath.Enabled		= (item != null);
			this.mitSetUpdateRate.Enabled = (item != null);
		}

		private void mitRemove_Click(object sender, System.EventArgs e)
		{
			// Acts on the selected row, whose Tag was set to its WatchItem in HandleWatchAdded;
			// the row itself goes away in the WatchRemoved handler.
			WatchItem watch			= (WatchItem)this.listView.SelectedItems[0].Tag;
			this.data.RemoveWatch(watch);
		}

		private void mitSetValue_Click(object sender, System.EventArgs e)
		{
			if (this.newValueDialog == null)
				this.newValueDialog = new NewValueDialog();

			WatchItem watch		= (WatchItem)this.listView.SelectedItems[0].Tag;
			string info			= watch.Info;
			
			this.newValueDialog.SetInfo(info);
			
			if (this.newValueDialog.ShowDialog(this) == DialogResult.OK)
			{
				// The text is passed on unconverted; write failures surface through Error.
				watch.SetValue(newValueDialog.Value);
			}
		}

		private void mitSetPath_Click(object sender, System.EventArgs e)
		{
			if (this.newWatchDialog == null)
				this.newWatchDialog = new NewWatchDialog();

			if (this.newWatchDialog.ShowDialog(this) == DialogResult.OK)
			{
				WatchItem watch			= (WatchItem)this.listView.SelectedItems[0].Tag;
				// Retargets the existing row; on failure AlterPath reports the error and the row
				// keeps its old path.
				watch.AlterPath(newWatchDialog.Path);	
			}
		}

		private void mitSetUpdateRate_Click(object sender, System.EventArgs e)
		{
			WatchItem watch			= (WatchItem)this.listView.SelectedItems[0].Tag;
			if (this.setUpdateRateDialog == null)
				this.setUpdateRateDialog = new SetUpdateRateDialog();

			// If the rate cannot be read, the adapter reports an error and returns 0, which is
			// then shown in the dialog.
			this.setUpdateRateDialog.UpdateRate = this.data.GetUpdateRate(watch);
			if (this.setUpdateRateDialog.ShowDialog(this) == DialogResult.OK)
			{
				Decimal updateRate = this.setUpdateRateDialog.UpdateRate;
				// The cast truncates the decimal, e.g. 250.7 becomes 250.
				this.data.ChangeUpdateRate(watch, (int)updateRate);	
			}
		}

		private void mitNewWatch_Click(object sender, System.EventArgs e)
		{
			if (this.newWatchDialog == null)
				this.newWatchDialog = new NewWatchDialog();

			if (this.newWatchDialog.ShowDialog(this) == DialogResult.OK)
				this.AddPath(newWatchDialog.Path);
		}
		#endregion

		#region Label Edit

		private void editTimer_Tick(object sender, System.EventArgs e)
		{
			// Stopping first makes the timer one-shot. BeginEdit on the selected row raises
			// BeforeLabelEdit again, this time with the flag set.
			this.editTimer.Stop();
			ListViewItem selectedItem		= this.listView.SelectedItems[0];
			selectedItem.BeginEdit();
		}

		/// <summary>
		/// First pass: cancel the edit, copy the path into the label and start the timer so the
		/// edit restarts 50 ms later showing the path. Second pass, from the timer's BeginEdit:
		/// clear the flag and let the edit run.
		/// </summary>
		private void listView_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			if (!this.inLabelEditMode)
			{
				this.inLabelEditMode = true;
				e.CancelEdit = true;

				ListViewItem lvi	= listView.Items[e.Item];
				lvi.Text			= lvi.SubItems[OpcWatchControl.COLUMN_TO_EDIT].Text;
				this.editTimer.Start();
			}
			else
			{
				this.inLabelEditMode	= false;
			}
		}

		private void listView_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			ListViewItem selectedItem		= this.listView.SelectedItems[0];
			WatchItem watch					= (WatchItem)selectedItem.Tag;
			// Puts the tag back into the label whatever the outcome.
			selectedItem.Text				= watch[this.listView.Columns[0].Text];

			// Label is null when the edit ends without a change; the path is then left as is.
			if (e.Label != null)
			{
				// A failed path change cancels the edit, so the label keeps the restored tag.
				e.CancelEdit					= !watch.AlterPath(e.Label);
			}
			
			this.UpdateRow(watch);
		}
		#endregion

		#region Handling of IDataAdapter Events

		private void HandleWatchAdded(WatchItem watch)
		{
			// Column 0 is the label; the Tag and LvItem links let later events find the row from
			// the watch and the watch from the row.
			ListViewItem lvi	= this.listView.Items.Add( watch[this.listView.Columns[0].Text]);
			watch.LvItem		= lvi;
			lvi.Tag				= watch;

			// Add & Adjust SubItems.
			for (int i = 1; i < this.listView.Columns.Count; i++)
			{
				lvi.SubItems.Add( watch[this.listView.Columns[i].Text] );
				// A width of -2 tells the ListView to size the column to its heading.
				this.listView.Columns[i].Width = -2;
			}	
		}

		private void HandleWatchRemoved(WatchItem watch)
		{
			this.listView.Items.Remove(watch.LvItem);
		}

		private void HandleWatchChanged(WatchItem watch)
		{
			// Skipped during the label-edit window so a refresh does not overwrite the path just
			// copied into the label.
			if (this.inLabelEditMode)
				return;

			this.UpdateRow(watch);
		}

		private void HandleError(string message)
		{
			// Without subscribers, the message is shown in a box so it is not lost.
			if (this.errorHandler != null)
				this.errorHandler(message);
			else
				MessageBox.Show(message, "Default Error Handler"); 
		}
	
		#endregion

		#region Utils

		/// <summary>
		/// Cells are matched to columns by index, so sub-item i must belong to column i, as
		/// HandleWatchAdded built them. Null texts from headers the item does not know and
		/// unchanged texts are skipped, so only changed cells are rewritten.
		/// </summary>
		private void UpdateRow(WatchItem watch)
		{
			for (int i = 0; i < this.listView.Columns.Count; i++)
			{
				string newText = watch[this.listView.Columns[i].Text];
				if (newText != null && watch.LvItem.SubItems[i].Text != newText)
					watch.LvItem.SubItems[i].Text = newText;
			
			}
		}

		private ListViewItem GetItemUnderMouse()
		{
			// Cursor.Position is in screen coordinates; converting it to list coordinates lets
			// GetItemAt find the row under the pointer.
			Point p		= Cursor.Position;
			p			= this.listView.PointToClient(p);
			return listView.GetItemAt(p.X, p.Y);
		}
		#endregion
	}
	#region Interfaces and Delegates

	/// <summary>
	/// OpcWatch Control interface.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IOpcWatchControl
	{
		/// <summary>
		/// Exposed to COM as a dual interface; the class generates no class interface of its own,
		/// so this is what COM clients call.
		/// </summary>
		void AddPath(string path);
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IOpcWatchErrorHandler
	{
		[DispId(1)]
		void Error(string message);
	}

	/// <summary>
	/// This delegate is used to get error messages via an event.
	/// </summary>
	public delegate void HandleErrorDelegate(string message);
	#endregion
}
