/*
 * Hosts a panel of display controls that a form designer can switch into an edit mode, and drives
 * those controls with configuration, channels and time. The constructor builds the toolbars and
 * designer, passes .cmk template files to ControlGenerator, and hooks designer selection and
 * transaction events so that each edit reruns ApplyConfig. ApplyConfig pushes the view-wide config
 * to every BaseControl found on the panel and in the external TopmostControl windows kept in
 * ControlsExternal. AdvanceTime moves the controls forward only while bRealTime is set, and
 * bRealTime is governed by the Realtime property together with a counted suspend/resume pair.
 * SaveToXml and LoadFromXml persist the layout and channel bindings, and right-click menus send
 * their edits back through ApplyConfig and DoLayout.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Greatis.FormDesigner;
using System.Globalization;
using qualelia.Client.DisplayControls.Properties;

namespace qualelia.Client.DisplayControls
{
	/// <summary>
	/// A UserControl that implements the view interfaces. Fields marked [NonSerialized] hold the UI
	/// objects built by InitializeComponent and are left out by the runtime serializer, while plain
	/// state such as controlsExternal, the realtime flags and tboxLocation stays in.
	/// </summary>
	[Serializable]
	public class DisplayControlManager : UserControl, qualelia.Client.View.IView2, qualelia.Client.View.IControlView
	{
		/// <summary>
		/// Returned by ViewType to identify the kind of view.
		/// </summary>
		public const string PluginViewType = "Controls";
		private const int HEIGHT_1eHIDDEN = 1;
		private const int HEIGHT_neHIDDEN = 7;
		private const int TOOLBAR_HEIGHT = 34;
		private const int TOOLBAR_SPACE = 0;

		/// <summary>
		/// Top-level TopmostControl windows, each wrapping one BaseControl moved out of panel1 by
		/// AddExternalControl. GetBaseControls searches them beside this control, SaveToXml writes
		/// them as ExternalControl elements, and Dispose disposes them.
		/// </summary>
		private Collection<Control> controlsExternal = new Collection<Control>();
		/// <summary>
		/// The surface the designer edits (DesignedForm) and the parent of every embedded display
		/// control. LoadFromXml adds controls here.
		/// </summary>
		[NonSerialized]
		Panel panel1;

		// member variables
		internal PreferencesDisplayManager config;
		/// <summary>
		/// The effective flag that AdvanceTime checks. While counterRT is above zero it stays
		/// false; when the last ResumeRealTime runs it is copied back from savedRealtime, which
		/// holds the state the user asked for through Realtime.
		/// </summary>
		private bool bRealTime = true;
		private bool savedRealtime = true;
		/// <summary>
		/// (-1, -1) marks that no toolbox position is remembered yet; OnDesign restores the stored
		/// position only when X &gt;= 0.
		/// </summary>
		private Point tboxLocation = new Point(-1, -1);

		[NonSerialized]
		ToolStripSeparator toolStripSeparator1;
		[NonSerialized]
		ToolStripButton btDelete;
		[NonSerialized]
		ToolStripSeparator toolStripSeparator2;
		[NonSerialized]
		Greatis.FormDesigner.Designer designer;
		[NonSerialized]
		ToolStripContainer toolStripContainer1;
		[NonSerialized]
		ToolStripSeparator toolStripSeparator3;
		[NonSerialized]
		ToolStripButton btToolbox;

		/// <summary>
		/// Assigned to designer.FormTreasury in InitializeComponent.
		/// </summary>
		[NonSerialized]
		Treasury treasury1;
		[NonSerialized] 
		private GdiResources _gdi;

		/// <summary>
		/// Set once Dispose has run. It keeps Dispose from running its cleanup twice and turns
		/// ApplyConfig into a no-op afterwards.
		/// </summary>
		private bool disposed = false;
		/// <summary>
		/// Nesting depth of SuspendRealTime calls not yet matched by ResumeRealTime. Changes only
		/// under lock(this).
		/// </summary>
		int counterRT = 0;

		/// <summary>
		/// Backing delegate for the Changed event, raised by OnChanged.
		/// </summary>
		EventHandler changedHandler;

		#region Fields
		/// <summary>
		/// Set to a resource string in the constructor and exposed through ViewName.
		/// </summary>
		private string viewName;
		/// <summary>
		/// Backs Locked. When true it disables stripMain, and UpdateToolBarButtons disables the
		/// design, align, size and realtime buttons.
		/// </summary>
		private bool bLocked;
		/// <summary>
		/// Backs Hidden.
		/// </summary>
		private bool invisible;
		/// <summary>
		/// Backing delegates for BeginDrag and EndDrag, raised by OnBeginDrag and OnEndDrag after
		/// the local suspend or resume.
		/// </summary>
		EventHandler beginDragHandler;
		EventHandler endDragHandler;
		#endregion

		/// <summary>
		/// Passes loading = false, so GDI resources are created right away.
		/// </summary>
		public DisplayControlManager() : this(false)
		{
		}

		/// <summary>
		/// The order of steps matters. InitializeComponent creates the designer, panel and buttons
		/// that every later step uses. The toolbox needs the designer. UpdateToolBarButtons reads
		/// config, so ApplyConfig must assign it first. With loading = true the call to
		/// _gdi.CreateResources is skipped.
		/// </summary>
		protected DisplayControlManager(bool loading)
		{
			// Creates the window handle before the child controls are built.
			CreateControl();

			// GDI Resources
			_gdi = new GdiResources();

			// must call to handle InitializeComponent
			InitializeComponent();

			// Must run before any XML is loaded, because LoadControlFromXml looks up generated
			// control types in ControlGenerator.controlAssembly.
			LoadControlTemplates();

			// The toolbox is bound to the designer. Its VisibleChanged handler places it beside
			// the hosting form each time it is shown or hidden.
			this.tbox = new DisplayControlManagerToolbox(designer);
			this.tbox.VisibleChanged += new EventHandler(tbox_VisibleChanged);
			// The toolbox is made an owned form here only when this control already sits on a
			// form.
			if(this.FindForm() != null)
				this.FindForm().AddOwnedForm(this.tbox);

			// While the designer is active, dropping a ChannelDragObject goes to SetChannel, which
			// binds the channel to the control under the mouse instead of creating a new
			// component.
			designer.RegisterDragAndDropHandler(typeof(qualelia.Client.View.ChannelDragObject).FullName, new CreateComponentsCallback(SetChannel));

			// Default view name. Callers can replace it through ViewName.
			viewName = Resources.RecorderControl;

			designer.ObjectBoundSmartTagAutoShow = true;
			designer.ShowGrid = true;

			// Adds the designer verbs that make up the context menu in design mode.
			InitDesignerMenu();

			btStartRealTime.Image = GdiResources.LargeToolbar.Images[8];
			btStopRealTime.Image = GdiResources.LargeToolbar.Images[9];
			btDesign.Image = GdiResources.LargeToolbar.Images[15];

			// When loading is true, GDI resources are not created at this point.
			if (!loading)
				_gdi.CreateResources();

			AllowDrop = true;
			// ResizeRedraw repaints the whole control on every resize, and OnPaintBackground fills
			// it with the configured brush.
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, false);
			// Each time a designer transaction closes, ApplyConfig reruns with the current config,
			// so edited controls pick up the view settings again.
			designer.DesignerHost.TransactionClosed += new DesignerTransactionCloseEventHandler(DesignerHost_TransactionClosed);

			((ISelectionService)designer.DesignerHost.GetService(typeof(ISelectionService))).SelectionChanged += new EventHandler(DisplayControlManager_SelectionChanged);
			((IDesignEvents)designer.DesignerHost).FilterProperties += new FilterEventHandler(DisplayControlManager_FilterProperties);
			// Hands ApplyConfig a Clone of the global display preferences and stores it in config.
			// UpdateToolBarButtons then reads config.ShowToolbar from it.
			ApplyConfig(Preferences.DisplayManager.Clone());
			UpdateToolBarButtons();
			// InitializeComponent leaves designer.Active false, so this call switches a new view
			// into design mode.
			if (!designer.Active)
				OnDesign(this, null);
		}
		/// <summary>
		/// Reapplies the current config after each designer transaction.
		/// </summary>
		void DesignerHost_TransactionClosed(object sender, DesignerTransactionCloseEventArgs e)
		{
			ApplyConfig(config);
		}

		/// <summary>
		/// Extracts each embedded resource whose name starts with the Control_files prefix and ends
		/// in .cmk into a "controls" folder beside the assembly, named "ctrl_" plus the full
		/// resource name. FileMode.Create overwrites an existing file. For example, resource
		/// qualelia.Client.DisplayControls.Control_files.A.cmk becomes
		/// controls/ctrl_qualelia.Client.DisplayControls.Control_files.A.cmk. Every .cmk file in
		/// the folder, including ones placed there by other means, is then passed to
		/// ControlGenerator.
		/// </summary>
		private void LoadControlTemplates()
		{
			//set or create control directory
			string strCtrlDir = Path.Combine(new FileInfo(GetType().Assembly.Location).DirectoryName, "controls");
			if (!Directory.Exists(strCtrlDir))
				Directory.CreateDirectory(strCtrlDir);
			if (Directory.Exists(strCtrlDir))
			{
				//copy embedded cmk-ressources to directory
				Assembly _me = Assembly.GetAssembly(GetType());
				// Lists every resource in this assembly; the loop then keeps only the .cmk
				// templates.
				string[] resNames = _me.GetManifestResourceNames();
				foreach (string name in resNames)
					if (name.StartsWith(@"qualelia.Client.DisplayControls.Control_files") && name.EndsWith(".cmk"))
					{
						Stream resStream = _me.GetManifestResourceStream(name);
						string strResFile = Path.Combine(strCtrlDir, "ctrl_" + name);
						FileStream outStream = new FileStream(strResFile, FileMode.Create, FileAccess.Write);
						BinaryReader reader = new BinaryReader(resStream);
						// Copies the whole resource in one read of resStream.Length bytes.
						outStream.Write(reader.ReadBytes((int)resStream.Length), 0, (int)resStream.Length);
						outStream.Flush();
						outStream.Close();
					}

				//generate controls now
				string[] cmkFiles = Directory.GetFiles(strCtrlDir, "*.cmk");
				// GenerateControls is called only when the folder holds at least one .cmk file.
				if (cmkFiles.Length > 0)
					ControlGenerator.GenerateControls(cmkFiles);
			}
		}

		/// <summary>
		/// Places the toolbox next to the hosting form, or next to this control when it has no
		/// form. Note that "right" holds the form's Left edge and "rightIn" holds its Right edge.
		/// The first choice is just left of the form, when the gap to the screen's left edge is
		/// wider than the toolbox. The second is just right of it. Otherwise it overlaps the inside
		/// of the right edge. Example: screen left 0, form Left 500, toolbox width 200 gives left =
		/// 500 - 200 - 1 = 299. The top always matches the form's top.
		/// </summary>
		void tbox_VisibleChanged(object sender, EventArgs e)
		{
			int left = 0;
			int right = this.FindForm() != null ? this.FindForm().Left : this.Left;
			int rightIn = this.FindForm() != null ? this.FindForm().Right : this.Right;
			int top = this.FindForm() != null ? this.FindForm().Top : this.Top;

			if (right - Screen.FromControl(this).Bounds.Left > this.tbox.Width)
				left = right - this.tbox.Width - 1;
			else if (Screen.FromControl(this).Bounds.Right - rightIn > this.tbox.Width)
				left = rightIn + 1;
			else
				left = rightIn - this.tbox.Width;

			this.tbox.Left = left;
			this.tbox.Top = top;
		}

		/// <summary>
		/// For IDisplayControl components, removes from the property grid every property that the
		/// IDisplayControl interface does not declare. Type.GetProperty on an interface type sees
		/// only that interface's own members, not those of interfaces it inherits.
		/// </summary>
		void DisplayControlManager_FilterProperties(IComponent component, ref FilterEventArgs args)
		{
			// We need this only when dealing with display controls.
			// Ckeck if we're trying to edit plug-in's properties. 
			if (component is IDisplayControl)
			{
				Type t = typeof(IDisplayControl);
				// Keys to drop are gathered first and removed afterwards, because changing a
				// dictionary while enumerating its Keys throws.
				ArrayList _removeList = new ArrayList();
				ICollection keys = args.data.Keys;
				// check all the defined proiperties if they're undefined in our plugin.
				foreach (object key in keys)
				{
					if (t.GetProperty(key.ToString()) == null)
						_removeList.Add(key);
				}
				// remove all the undefined properties
				foreach (object o in _removeList)
					args.data.Remove(o);
			}

			// Allow caching of these properties, to keep it from refetching them for every selection change.
			args.caching = true;
		}

		/// <summary>
		/// Adds two custom verbs, Properties and External, each under its own CommandID number. It
		/// then adds one verb per standard command and stores that command's ID in the verb's
		/// Properties["Guid"] so that OnDesignerAction can map the verb back to the command.
		/// </summary>
		private void InitDesignerMenu()
		{
			IMenuCommandService menuService = (IMenuCommandService)designer.DesignerHost.GetService(typeof(IMenuCommandService));

			DesignerVerb verb = null;
			verb = new DesignerVerb(Resources.Controls_Properties, new EventHandler(OnShowProperties), new CommandID(new Guid(1, 2, 3, 4, 5, 6, 7, 8, 9, 0, 1), 31000));
			menuService.AddVerb(verb);

			verb = new DesignerVerb(Resources.Controls_External, new EventHandler(OnShowExternal), new CommandID(new Guid(1, 2, 3, 4, 5, 6, 7, 8, 9, 0, 1), 31001));
			menuService.AddVerb(verb);

			Dictionary<int, string> verbs = new Dictionary<int, string>();
			verbs.Add(StandardCommands.BringToFront.ID, Resources.Designer_BringToFront);
			verbs.Add(StandardCommands.SendToBack.ID, Resources.Designer_SendToBack);
			verbs.Add(StandardCommands.SelectAll.ID, Resources.Designer_SelectAll);
			verbs.Add(StandardCommands.Delete.ID, Resources.Designer_Delete);

			// Each looped verb gets a Guid whose last byte is 2, 3, 4 and so on, while every one
			// uses BringToFront.ID as its number. The distinct Guids keep the CommandIDs apart
			// from each other and from the two verbs above, which use last byte 1.
			byte i = 2;
			Guid id;
			foreach (int key in verbs.Keys)
			{
				id = new Guid(1, 2, 3, 4, 5, 6, 7, 8, 9, 0, i);
				verb = new DesignerVerb(verbs[key], new EventHandler(OnDesignerAction), new CommandID(id, StandardCommands.BringToFront.ID));
				verb.Properties.Add("Guid", key);
				menuService.AddVerb(verb);
				i++;
			}
		}
		/// <summary>
		/// Deletes the designer's current selection. Outside design mode it does nothing.
		/// </summary>
		private void DeleteControls()
		{
			if (designer.Active)
				designer.DeleteSelected();
		}

		/// <summary>
		/// Wired to the designer's KeyDown, so the Delete key removes the selected controls.
		/// </summary>
		private void DisplayControlManager_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
				DeleteControls();
		}

		#region Interface IView Members
		[NonSerialized]
		ToolStrip stripDesign;
		[NonSerialized]
		ToolStrip stripMain;
		[NonSerialized]
		ToolStripButton btStartRealTime;
		[NonSerialized]
		ToolStripButton btStopRealTime;
		[NonSerialized]
		ToolStripButton btDesign;
		[NonSerialized]
		ToolStripButton btRunDesigner;
		[NonSerialized]
		ToolStripButton btAlignLeft;
		[NonSerialized]
		ToolStripButton btAlignCenter;
		[NonSerialized]
		ToolStripButton btAlignRight;
		[NonSerialized]
		ToolStripButton btAlignTop;
		[NonSerialized]
		ToolStripButton btAlignMiddle;
		[NonSerialized]
		ToolStripButton btAlignBottom;
		[NonSerialized]
		ToolStripButton btSameWidth;
		[NonSerialized]
		ToolStripButton btSameHeight;
		[NonSerialized]
		ToolStripButton btSameBoth;
		[NonSerialized]
		DisplayControlManagerToolbox tbox;

		/// <summary>
		/// Walks up the Parent chain starting at ctrl itself and returns the first BaseControl
		/// found, or null at the top of the tree.
		/// </summary>
		private BaseControl FindBaseControl(Control ctrl)
		{
			if (ctrl is BaseControl)
				return (ctrl as BaseControl);
			if (ctrl.Parent != null)
				return FindBaseControl(ctrl.Parent);
			return null;
		}

		/// <summary>
		/// Same walk as FindBaseControl, looking for the enclosing TopmostControl window. A null
		/// result means the control is not inside an external window.
		/// </summary>
		private TopmostControl FindTopMostControl(Control ctrl)
		{
			if (ctrl is TopmostControl)
				return ctrl as TopmostControl;
			if (ctrl.Parent != null)
				return FindTopMostControl(ctrl.Parent);
			return null;
		}

		/// <summary>
		/// In design mode, a click that is not a right click on a BaseControl that sits directly in
		/// an external window clears the designer selection and stops. Otherwise it finds the
		/// control the menu should target: the panel child under the cursor when the sender is
		/// panel1, the sender when it is a BaseControl, else the nearest BaseControl ancestor,
		/// falling back to this manager. Only a right click then opens the popup.
		/// </summary>
		internal void HandlerMouseClick(object sender, MouseEventArgs e)
		{
			Control ctrl = (Control)sender;
			object bctrl = this;

			// show designer mode containermenu if right mouse button clicked on topmost control
			if (designer.Active && FindBaseControl(ctrl) != null && 
				FindBaseControl(ctrl).Parent is TopmostControl && e.Button != MouseButtons.Right)
			{
				ISelectionService sel = (ISelectionService)designer.DesignerHost.GetService(typeof(ISelectionService));
				sel.SetSelectedComponents(new object[] { });
				return;
			}

			// get actual control that was clicked on
			if (sender == panel1 && panel1.GetChildAtPoint(new Point(e.X, e.Y)) != null)
				bctrl = panel1.GetChildAtPoint(new Point(e.X, e.Y));
			else if (sender is BaseControl)
				bctrl = sender;
			else
			{
				// The climb ends at the first BaseControl. If none is found, bctrl keeps the
				// manager itself.
				if (ctrl.Parent != null)
				{
					Control curParent = ctrl.Parent;
					while (curParent != null)
					{
						if (curParent is BaseControl)
						{
							bctrl = curParent;
							break;
						}
						curParent = curParent.Parent;
					}
				}
			}

			// show context menu for topmost or base control
			if (e.Button == MouseButtons.Right)
				OnShowPopup(bctrl, ctrl.PointToScreen(new Point(e.X, e.Y)));
		}

		/// <summary>
		/// Collects the BaseControls in this control's tree and in the tree of each external
		/// window, in that order. The list is appended to, not cleared.
		/// </summary>
		private void GetBaseControls(List<BaseControl> ctrls)
		{
			GetBaseControlsInternal(ctrls, this, 0);
			foreach (Control ctrl in this.ControlsExternal)
			{
				GetBaseControlsInternal(ctrls, ctrl, 0);
			}
		}
		/// <summary>
		/// Adds every BaseControl child of currentControl and recurses into each child. Note that
		/// ++level runs once per child, so level grows with each sibling as well as with depth. For
		/// example, at level 0 the tenth child recurses with level 10 and its descendants are not
		/// visited, though the child itself is still added. Recursion stops once level reaches
		/// MAX_RECLEVEL.
		/// </summary>
		private void GetBaseControlsInternal(List<BaseControl> ctrls, Control currentControl, ushort level)
		{
			const ushort MAX_RECLEVEL = 10;
			if (level < MAX_RECLEVEL && currentControl != null && currentControl.Controls != null && currentControl.Controls.Count > 0 && ctrls != null)
			{
				foreach (Control ctrl in currentControl.Controls)
				{
					if (ctrl is BaseControl)
						ctrls.Add((BaseControl)ctrl);
					GetBaseControlsInternal(ctrls, ctrl, ++level);
				}
			}
		}

		/// <summary>
		/// Stores newConfig as the view config, shows or hides stripMain, and sets the background
		/// of this control and panel1. It then gives each BaseControl in the panel and in the
		/// external windows a chance to reapply and repaint. Afterwards it does nothing.
		/// </summary>
		internal void ApplyConfig(PreferencesDisplayManager newConfig)
		{
			if (this.disposed)
				return;
			
			List<BaseControl> list = new List<BaseControl>();

			// set local copy Config to newConfig
			this.config = newConfig;

			GetBaseControls(list);

			stripMain.Visible = newConfig.ShowToolbar;

			this.BackColor = this.panel1.BackColor = newConfig.BackgroundColor;

			// apply config to controls
			foreach (BaseControl ctrl in list)
			{
				// Controls without a parent get this manager as parent, which ties them to this
				// view.
				if (ctrl.parent == null)
					ctrl.parent = this;

				ctrl.ApplyConfig(null); // configs are copied already!
				ctrl.Refresh();
			}

			// Brings button states in line with the new config and the current selection.
			UpdateToolBarButtons();
		}

		/// <summary>
		/// Runs its cleanup only once and calls base.Dispose every time.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!disposed)
			{
				// Detaches the toolbox from the owning form before closing it.
				if (this.FindForm() != null)
					this.FindForm().RemoveOwnedForm(this.tbox);
		
				((ISelectionService)designer.DesignerHost.GetService(typeof(ISelectionService))).SelectionChanged += new EventHandler(DisplayControlManager_SelectionChanged);

				if (tbox != null)
					tbox.Close();

				tbox = null;

				// The designer is switched off and detached from panel1 before it is disposed.
				designer.Active = false;
				designer.DesignedForm = null;
				designer.Dispose();
				designer = null;

				// External windows are kept only in ControlsExternal, not in this.Controls, so
				// base.Dispose would not reach them. They are disposed here.
				foreach (Control ctrl in this.ControlsExternal)
					ctrl.Dispose();
				this.ControlsExternal.Clear();

				GC.Collect();

				this.disposed = true;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a new context menu for sender on each call. A Properties item is always present.
		/// "Show toolbar" appears only outside external windows. Legend items appear only for a
		/// BaseControl with a Configuration, and their sub-options only while its legend is shown.
		/// Then, for each valid channel index that has at least one bound channel, a "Signal N"
		/// submenu is added with one removal item per bound channel kind.
		/// </summary>
		public void OnShowPopup(object sender, Point screenPoint)
		{
			ContextMenuStrip sm = new ContextMenuStrip();
			ToolStripMenuItem m;

			m = new ToolStripMenuItem(Resources.Controls_Properties, null, new EventHandler(OnShowProperties));
			m.Tag = sender;
			sm.Items.Add(m);
			sm.Items.Add(new ToolStripSeparator());

			// The toolbar toggle is offered only for controls that are not inside an external
			// window.
			if (FindTopMostControl((Control)sender) == null)
			{
				// normal BaseControl
				m = new ToolStripMenuItem(Resources.Controls_ShowToolbar, null, new EventHandler(OnShowToolbar));
				// Reflects the view-wide config, not a per-control setting.
				m.Checked = config.ShowToolbar;
				m.Tag = sender;
				sm.Items.Add(m);
			}
			if (sender is BaseControl && ((BaseControl)sender).Configuration != null)
			{
				// controls which show curve
				BaseControl bctrl = (BaseControl)sender;
				m = new ToolStripMenuItem(Resources.Controls_ShowLegend, null, new EventHandler(OnShowLegend));
				m.Checked = bctrl.Configuration.ShowLegend;
				m.Tag = sender;
				sm.Items.Add(m);

				// The three options below apply only to a visible legend, so they are added only
				// while ShowLegend is true.
				if (((BaseControl)sender).Configuration.ShowLegend)
				{
					m = new ToolStripMenuItem(Resources.Controls_ShowValuesInLegend, null, new EventHandler(OnShowValuesInLegend));
					// ShowValuesInLegend is a view-wide config value, unlike the per-control flags
					// beside it.
					m.Checked = config.ShowValuesInLegend;
					m.Tag = sender;
					sm.Items.Add(m);

					m = new ToolStripMenuItem(Resources.Controls_ShowMinMax, null, new EventHandler(OnShowMinMax));
					m.Checked = bctrl.Configuration.ShowMinimum && bctrl.Configuration.ShowMaximum;
					m.Tag = sender;
					sm.Items.Add(m);

					m = new ToolStripMenuItem(Resources.Controls_ShowStatistics, null, new EventHandler(OnShowStatistics));
					m.Checked = bctrl.Configuration.ShowStats;
					m.Tag = sender;
					sm.Items.Add(m);
				}
			}

			if (sender is BaseControl)
			{
				uint[] indexes = ((BaseControl)sender).GetValidChannelIndexes();
				// Makes sure just one separator comes before the first signal submenu, and none
				// when no index has a bound channel.
				bool addSeparator = true;
				foreach (uint index in indexes)
				{
					// Indexes with none of the five channel kinds bound get no submenu.
					if ( (((BaseControl)sender).GetValueChannel(index) != null) ||
						(((BaseControl)sender).GetWarningLevelChannel(index) != null) ||
						(((BaseControl)sender).GetDangerLevelChannel(index) != null) ||
						(((BaseControl)sender).GetMinimumChannel(index) != null) ||
						(((BaseControl)sender).GetMaximumChannel(index) != null))
					{
						// Caption is the resource text followed by the index, for example index 2
						// gives SignalNo + "2".
						ToolStripMenuItem topLevel = new ToolStripMenuItem(Resources.SignalNo + index.ToString(CultureInfo.CurrentUICulture));
						if (addSeparator)
						{
							addSeparator = false;
							sm.Items.Add(new ToolStripSeparator());
						}

						if (((BaseControl)sender).GetValueChannel(index) != null)
						{
							m = new ToolStripMenuItem(Resources.Controls_RemoveValueChannel + ":" + ((BaseControl)sender).GetValueChannel(index).ToString(), null, new EventHandler(OnRemoveValueChannel));
							// The Tag pairs the control with the channel index.
							// OnRemoveValueChannel and the other removal handlers unpack this
							// pair.
							m.Tag = new object[] { sender, index };
							topLevel.DropDownItems.Add(m);
						}

						if (((BaseControl)sender).GetMinimumChannel(index) != null)
						{
							m = new ToolStripMenuItem(Resources.Controls_RemoveMinimumChannel + ":" + ((BaseControl)sender).GetMinimumChannel(index).ToString(), null, new EventHandler(OnRemoveMinimumChannel));
							m.Tag = new object[] { sender, index };
							topLevel.DropDownItems.Add(m);
						}

						if (((BaseControl)sender).GetMaximumChannel(index) != null)
						{
							m = new ToolStripMenuItem(Resources.Controls_RemoveMaximumChannel + ":" + ((BaseControl)sender).GetMaximumChannel(index).ToString(), null, new EventHandler(OnRemoveMaximumChannel));
							m.Tag = new object[] { sender, index };
							topLevel.DropDownItems.Add(m);
						}

						if (((BaseControl)sender).GetWarningLevelChannel(index) != null)
						{
							m = new ToolStripMenuItem(Resources.Controls_RemoveWarningChannel + ":" + ((BaseControl)sender).GetWarningLevelChannel(index).ToString(), null, new EventHandler(OnRemoveWarningChannel));
							m.Tag = new object[] { sender, index };
							topLevel.DropDownItems.Add(m);
						}

						if (((BaseControl)sender).GetDangerLevelChannel(index) != null)
						{
							m = new ToolStripMenuItem(Resources.Controls_RemoveDangerChannel + ":" + ((BaseControl)sender).GetDangerLevelChannel(index).ToString(), null, new EventHandler(OnRemoveDangerChannel));
							m.Tag = new object[] { sender, index };
							topLevel.DropDownItems.Add(m);
						}

						sm.Items.Add(topLevel);
					}
				}
			}

			// Opens the menu at the click position in screen coordinates.
			if (sm.Items.Count > 0)
				sm.Show(screenPoint);
		}
		/// <summary>
		/// m.Checked holds the state at the time the menu was built, so negating it flips
		/// ShowToolbar. DoLayout follows to resize for the changed toolbar.
		/// </summary>
		private void OnShowToolbar(object sender, EventArgs e)
		{
			ToolStripMenuItem m = (ToolStripMenuItem)sender;
			config.ShowToolbar = !m.Checked;
			ApplyConfig(config);
			DoLayout();  // will update toolbar size
		}
		/// <summary>
		/// Flips the legend of the control stored in the menu item's Tag, then reapplies config and
		/// relayouts.
		/// </summary>
		private void OnShowLegend(object sender, EventArgs e)
		{
			ToolStripMenuItem m = (ToolStripMenuItem)sender;
			BaseControl bctrl = (BaseControl)m.Tag;
			if (m.Tag != null)
				bctrl.Configuration.ShowLegend = !m.Checked;
			ApplyConfig(config);
			DoLayout();  // will update toolbar size
		}

		/// <summary>
		/// Maps the command ID stored by InitDesignerMenu back to its StandardCommands entry and
		/// runs it through the designer's menu command service. An ID matching none of the four
		/// falls back to BringForward.
		/// </summary>
		private void OnDesignerAction(object sender, EventArgs e)
		{
			IMenuCommandService mService = (IMenuCommandService)designer.DesignerHost.GetService(typeof(IMenuCommandService));
			DesignerVerb verb = (DesignerVerb)sender;

			if (verb.Properties.Contains("Guid"))
			{
				CommandID cmdId = StandardCommands.BringForward;
				int guid = (int)verb.Properties["Guid"];
				if (guid == StandardCommands.BringToFront.ID)
					cmdId = StandardCommands.BringToFront;
				else if (guid == StandardCommands.SendToBack.ID)
					cmdId = StandardCommands.SendToBack;
				else if (guid == StandardCommands.SelectAll.ID)
					cmdId = StandardCommands.SelectAll;
				else if (guid == StandardCommands.Delete.ID)
					cmdId = StandardCommands.Delete;

				mService.GlobalInvoke(cmdId);
			}
		}
		/// <summary>
		/// Flips statistics display on the tagged control.
		/// </summary>
		private void OnShowStatistics(object sender, EventArgs e)
		{
			ToolStripMenuItem m = (ToolStripMenuItem)sender;
			BaseControl bctrl = (BaseControl)m.Tag;
			if (m.Tag != null)
				bctrl.Configuration.ShowStats = !m.Checked;
			ApplyConfig(config);
			DoLayout();  // will update toolbar size
		}

		/// <summary>
		/// Minimum and maximum are set together to the inverse of the combined check. For example,
		/// if only the minimum was shown the item was unchecked, so a click turns both on.
		/// </summary>
		private void OnShowMinMax(object sender, EventArgs e)
		{
			ToolStripMenuItem m = (ToolStripMenuItem)sender;
			BaseControl bctrl = (BaseControl)m.Tag;
			if (m.Tag != null)
			{
				bctrl.Configuration.ShowMaximum = !m.Checked;
				bctrl.Configuration.ShowMinimum = !m.Checked;
			}
			ApplyConfig(config);
			DoLayout();  // will update toolbar size
		}

		/// <summary>
		/// Flips the view-wide ShowValuesInLegend option and reapplies config without a relayout.
		/// </summary>
		private void OnShowValuesInLegend(object sender, EventArgs e)
		{
			ToolStripMenuItem m = (ToolStripMenuItem)sender;
			config.ShowValuesInLegend = !m.Checked;
			ApplyConfig(config);
		}

		/// <summary>
		/// Live collection of external windows. Callers adding to it bypass AddExternalControl.
		/// </summary>
		public Collection<Control> ControlsExternal
		{
			get
			{
				return this.controlsExternal;
			}
		}

		/// <summary>
		/// Wraps ctrl in a new TopmostControl owned by this manager, sized to the control's size
		/// and titled with its Name. The control is removed from its old parent and, in design
		/// mode, from the designer container so the designer stops tracking it. It is then docked
		/// to fill the window, registered in ControlsExternal, and the window is shown before it is
		/// returned.
		/// </summary>
		private TopmostControl AddExternalControl(BaseControl ctrl)
		{
			TopmostControl tm = new TopmostControl(this);
			tm.ClientSize = ctrl.Size;
			tm.Text = ctrl.Name;
			if (ctrl.Parent != null)
				ctrl.Parent.Controls.Remove(ctrl);
			if (designer.Active && panel1.Controls.Contains(ctrl))
				panel1.Controls.Remove(ctrl);
			if (designer.Active)
				designer.DesignerHost.Container.Remove(ctrl);
			tm.Controls.Add(ctrl);
			ctrl.Dock = DockStyle.Fill;
			ctrl.parent = this;
			ControlsExternal.Add(tm);
			tm.Show();
			return tm;
		}

		/// <summary>
		/// Shows every external window. Offered by ContextMenuEntries when at least one is hidden.
		/// </summary>
		private void OnShowExternals(object sender, EventArgs e)
		{
			foreach (Control ctrl in ControlsExternal)
			{
				ctrl.Visible = true;
			}
		}
		/// <summary>
		/// Hides every external window without closing it, so SaveToXml still writes them.
		/// </summary>
		private void OnHideExternals(object sender, EventArgs e)
		{
			foreach (Control ctrl in ControlsExternal)
			{
				ctrl.Visible = false;
			}
		}

		/// <summary>
		/// Verb handler that moves every selected BaseControl into its own external window and
		/// activates it. The selection is copied to an array before it is cleared, so the loop
		/// works on the original set. Non-BaseControl selections are ignored. Nothing happens
		/// outside design mode or when nothing is selected.
		/// </summary>
		private void OnShowExternal(object sender, EventArgs e)
		{
			if (designer.Active)
			{
				ISelectionService sel = (ISelectionService)designer.DesignerHost.GetService(typeof(ISelectionService));
				if (sel.PrimarySelection == null)
					return;
				object[] selection = new object[sel.GetSelectedComponents().Count];
				sel.GetSelectedComponents().CopyTo(selection, 0);
				sel.SetSelectedComponents(new object[] { });
				foreach (object o in selection)
				{
					if (o is BaseControl)
					{
						TopmostControl tm = AddExternalControl((BaseControl)o);
						tm.Show();
						tm.BringToFront();
						tm.Activate();
					}
				}
			}
		}

		/// <summary>
		/// Finds the object to edit: the Tag of a menu item, or for a designer verb the selected
		/// BaseControl, otherwise this manager. It opens a modal PropertiesForm for it and
		/// reapplies config and layout when the form closes. The Apply event lets the form push
		/// changes while it is still open.
		/// </summary>
		private void OnShowProperties(object sender, EventArgs e)
		{
			Control ctrlProps = null;
			if (sender is ToolStripMenuItem)
			{
				ToolStripMenuItem m = (ToolStripMenuItem)sender;
				ctrlProps = m.Tag as Control;
			}
			else if (sender is DesignerVerb && designer.Active)
			{
				ISelectionService sel = (ISelectionService)designer.DesignerHost.GetService(typeof(ISelectionService));
				if (sel.PrimarySelection != null && sel.PrimarySelection is BaseControl)
					ctrlProps = sel.PrimarySelection as Control;
				else
					ctrlProps = this;
			}

			if (ctrlProps != null)
			{
				// A display control without a parent is tied to this manager before its properties
				// are edited.
				if (ctrlProps is IDisplayControl && ((IDisplayControl)ctrlProps).parent == null)
					((IDisplayControl)ctrlProps).parent = this;

				PropertiesForm frmProps = new PropertiesForm();
				frmProps.Apply += new EventHandler(OnApplyProperties);  // do not cleanup
				frmProps.LoadDatasource(ctrlProps);
				frmProps.StartPosition = FormStartPosition.CenterParent;
				frmProps.ShowDialog(this);
				frmProps.Apply -= new EventHandler(OnApplyProperties);  // cleanup
				frmProps.Dispose();

				ApplyConfig(config);
				DoLayout();
			}

			// Refreshes config and buttons as if the selection had changed, since the edited
			// properties may affect the toolbar state.
			if (designer.Active)
				DisplayControlManager_SelectionChanged(this, null);
		}

		/// <summary>
		/// Raised by PropertiesForm while the dialog is open, so its changes show at once.
		/// </summary>
		private void OnApplyProperties(object sender, EventArgs e)
		{
			ApplyConfig(config);
			DoLayout();
		}

		/// <summary>
		/// Expects a Tag of {BaseControl, uint index}, as set by OnShowPopup. It unbinds the value
		/// channel at that index and has the control recompute its limits. Any other Tag is
		/// ignored.
		/// </summary>
		private void OnRemoveValueChannel(object sender, EventArgs e)
		{
			ToolStripMenuItem mi = (ToolStripMenuItem)sender;

			if (!(mi.Tag is Object[]))
				return;

			object[] obj = (Object[])mi.Tag;

			if (obj[0] is BaseControl && obj[0] != null && obj[1] is uint)
			{
				((BaseControl)obj[0]).SetValueChannel((uint)obj[1], null);
				((BaseControl)obj[0]).ApplyLimits();
			}
		}

		/// <summary>
		/// Same Tag contract as OnRemoveValueChannel; unbinds the minimum channel and recomputes
		/// limits.
		/// </summary>
		private void OnRemoveMinimumChannel(object sender, EventArgs e)
		{
			ToolStripMenuItem mi = (ToolStripMenuItem)sender;

			if (!(mi.Tag is Object[]))
				return;

			object[] obj = (Object[])mi.Tag;

			if (obj[0] is BaseControl && obj[0] != null && obj[1] is uint)
			{
				((BaseControl)obj[0]).SetMinimumChannel((uint)obj[1], null);
				((BaseControl)obj[0]).ApplyLimits();
			}
		}

		/// <summary>
		/// Same Tag contract as OnRemoveValueChannel; unbinds the maximum channel and recomputes
		/// limits.
		/// </summary>
		private void OnRemoveMaximumChannel(object sender, EventArgs e)
		{
			ToolStripMenuItem mi = (ToolStripMenuItem)sender;

			if (!(mi.Tag is Object[]))
				return;

			object[] obj = (Object[])mi.Tag;

			if (obj[0] is BaseControl && obj[0] != null && obj[1] is uint)
			{
				((BaseControl)obj[0]).SetMaximumChannel((uint)obj[1], null);
				((BaseControl)obj[0]).ApplyLimits();
			}
		}

		/// <summary>
		/// Same Tag contract as OnRemoveValueChannel; unbinds the danger level channel and
		/// recomputes limits.
		/// </summary>
		private void OnRemoveDangerChannel(object sender, EventArgs e)
		{
			ToolStripMenuItem mi = (ToolStripMenuItem)sender;

			if (!(mi.Tag is Object[]))
				return;

			object[] obj = (Object[])mi.Tag;

			if (obj[0] is BaseControl && obj[0] != null && obj[1] is uint)
			{
				((BaseControl)obj[0]).SetDangerLevelChannel((uint)obj[1], null);
				((BaseControl)obj[0]).ApplyLimits();
			}
		}

		/// <summary>
		/// Same Tag contract as OnRemoveValueChannel; unbinds the warning level channel and
		/// recomputes limits.
		/// </summary>
		private void OnRemoveWarningChannel(object sender, EventArgs e)
		{
			ToolStripMenuItem mi = (ToolStripMenuItem)sender;

			if (!(mi.Tag is Object[]))
				return;

			object[] obj = (Object[])mi.Tag;

			if (obj[0] is BaseControl && obj[0] != null && obj[1] is uint)
			{
				((BaseControl)obj[0]).SetWarningLevelChannel((uint)obj[1], null);
				((BaseControl)obj[0]).ApplyLimits();
			}
		}

		/// <summary>
		/// Nests: only the first call clears bRealTime, and later calls just count. Example: a drag
		/// suspends (0 to 1), then DoLayout suspends (1 to 2) and resumes (2 to 1); realtime stays
		/// off until the drag ends.
		/// </summary>
		public void SuspendRealTime()
		{
			lock (this)
			{
				if (counterRT == 0)
					this.bRealTime = false;
				counterRT++;
			}
		}

		/// <summary>
		/// The call that brings counterRT back to 0 restores bRealTime from savedRealtime. An
		/// unmatched call, where the count would drop below 0, is clamped to 0 and leaves bRealTime
		/// as it is.
		/// </summary>
		public void ResumeRealTime()
		{
			lock (this)
			{
				counterRT--;
				if (counterRT < 0)
					counterRT = 0;
				else if (counterRT == 0)
					this.bRealTime = this.savedRealtime;
			}
		}

		// Events

		public void OnChanged()
		{
			OnChanged(false);
		}
		/// <summary>
		/// Updates the toolbar buttons, raises Changed and, when doLayout is true, relayouts.
		/// </summary>
		public void OnChanged(bool doLayout)
		{
			this.UpdateToolBarButtons();
			if (this.changedHandler != null)
				this.changedHandler(this, EventArgs.Empty);
			if (doLayout)
				this.DoLayout();
		}

		/// <summary>
		/// MethodImplOptions.Synchronized on these instance accessors locks on this instance, the
		/// same object SuspendRealTime and ResumeRealTime lock.
		/// </summary>
		public event EventHandler Changed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { changedHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { changedHandler -= value; }
		}

		/// <summary>
		/// Shared GDI resources, such as the background brush used by OnPaintBackground.
		/// </summary>
		internal GdiResources gdi
		{
			get { return _gdi; }
		}

		// GetAllChannels

		public void GetAllChannels(List<ChannelRef> channels)
		{
			// Appends the bound ChannelRef objects of every BaseControl in the panel and the
			// external windows. For each valid index the order is value, warning, danger, minimum,
			// maximum. Duplicates are kept, and the caller's list is not cleared first.
			List<BaseControl> list = new List<BaseControl>();

			GetBaseControls(list);

			foreach (Control ctrl in list)
			{
				if (ctrl is BaseControl)
				{
					BaseControl bctrl = (BaseControl)ctrl;
					uint[] indexes = bctrl.GetValidChannelIndexes();
					foreach (uint index in indexes)
					{
						if (bctrl.GetValueChannel(index) != null)
							channels.Add(bctrl.GetValueChannel(index));
						if (bctrl.GetWarningLevelChannel(index) != null)
							channels.Add(bctrl.GetWarningLevelChannel(index));
						if (bctrl.GetDangerLevelChannel(index) != null)
							channels.Add(bctrl.GetDangerLevelChannel(index));
						if (bctrl.GetMinimumChannel(index) != null)
							channels.Add(bctrl.GetMinimumChannel(index));
						if (bctrl.GetMaximumChannel(index) != null)
							channels.Add(bctrl.GetMaximumChannel(index));
					}
				}
			}
		}

		// Start/Stop DragDrop

		public void OnBeginDrag()
		{
			// Suspends realtime before notifying subscribers, so no time advance happens during
			// the drag.
			HandleBeginDrag();
			if (this.beginDragHandler != null)
				this.beginDragHandler(this, EventArgs.Empty);
		}

		public void OnEndDrag()
		{
			// Resumes realtime before notifying subscribers.
			HandleEndDrag();
			if (this.endDragHandler != null)
				this.endDragHandler(this, EventArgs.Empty);
		}

		#region Designer event

		/// <summary>
		/// Keeps the controls' config and the toolbar state current when the designer selection
		/// changes.
		/// </summary>
		void DisplayControlManager_SelectionChanged(object sender, EventArgs e)
		{
			ApplyConfig(config);
			UpdateToolBarButtons();
		}

		#endregion Designer event

		#region IView Members

		/// <summary>
		/// This control is itself the main control of the view.
		/// </summary>
		public Control MainControl
		{
			get{return this;}
		}

		public string ViewName
		{
			get{return viewName;}
			set{viewName = value;}
		}

		public string ViewType
		{
			get{return PluginViewType;}
		}

		/// <summary>
		/// Only stripMain is toggled here; the other buttons follow on the next
		/// UpdateToolBarButtons.
		/// </summary>
		public bool Locked
		{
			get{return bLocked;}
			set
			{
				if (bLocked == value)
					return;
				bLocked = value;
                stripMain.Enabled = !bLocked;
			}
		}

		/// <summary>
		/// Only stores the flag.
		/// </summary>
		public bool Hidden
		{
			get{return invisible;}
			set
			{
				if (value == invisible)
					return;
				invisible = value;				
			}
		}

		/// <summary>
		/// Returns the requested state, not the effective bRealTime. A change made while realtime
		/// is suspended is only recorded and takes effect at the last ResumeRealTime.
		/// OnChanged(true) raises Changed and relayouts.
		/// </summary>
		public bool Realtime
		{
			get { return savedRealtime; }
			set
			{
				if (savedRealtime == value)
					return;

				savedRealtime = value;
				if (counterRT == 0)
					this.bRealTime = savedRealtime;
				this.Invalidate(true);
				this.OnChanged(true);
			}
		}

		/// <summary>
		/// Read straight from config, so it needs ApplyConfig to have run first.
		/// </summary>
		public TimeSpan UpdateTime
		{
			get{return config.UpdateTime;}
		}
		
		/// <summary>
		/// Advances each IDisplayControl in the panel and the external windows. When channel 1 of a
		/// control has data with a non-empty available range, that control gets the range end minus
		/// one Timebase, used as DateTime ticks, instead of timeRef. Example: End 1000, Timebase 10
		/// gives new DateTime(990). Controls can therefore end up at different times.
		/// </summary>
		public void AdvanceTime(DateTime timeRef)
		{
			// do not advance unless realtime is on and the designer is off
			if (bRealTime == false || designer.Active == true)
				return;
			
			// set the new time
			List<BaseControl> list = new List<BaseControl>();

			GetBaseControls(list);

			foreach (Control ctrl in list)
			{
				if (ctrl is IDisplayControl)
				{
					DateTime _timeRef = timeRef;

					// Get available time range of first channel
					IDisplayControl ICtrl = ctrl as IDisplayControl;
					if (ICtrl.GetValueChannel(1) != null)
					{
						qualelia.Client.Data.IChannelData cdata = ICtrl.GetValueChannel(1).Data;
						if (cdata != null)
						{
							if (cdata.AvailableTimeRange.IsEmpty == false)
								_timeRef = new DateTime(cdata.AvailableTimeRange.End - cdata.Timebase);
						}
					}
					ICtrl.AdvanceTime(_timeRef);
				}
			}
		}

		/// <summary>
		/// Part of the IView drag contract; the matching HandleEndDrag resumes.
		/// </summary>
		public void HandleBeginDrag()
		{
			SuspendRealTime();
		}

		public void HandleEndDrag()
		{
			ResumeRealTime();
		}

		public event EventHandler BeginDrag
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { beginDragHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { beginDragHandler -= value; }
		}

		public event EventHandler EndDrag
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { endDragHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { endDragHandler -= value; }
		}

		#endregion

		// DoLayout

		public void DoLayout()
		{
			// Realtime is suspended so AdvanceTime skips the controls while layout and config are
			// being reapplied, and resumed at the end.
			this.SuspendRealTime();

			this.PerformLayout();
			ApplyConfig(this.config);

			this.Invalidate(true);
			this.ResumeRealTime();
		}

		// save/load XML

		private static void SaveControlToXml(XmlTextWriter xmlOut, BaseControl bctrl)
		{
			// Writes one element named after the control's Name. Its Type attribute holds the full
			// type name that LoadControlFromXml uses to recreate the control. Location, Size,
			// MinimumSize and MaximumSize are empty child elements, followed by one Channel
			// element per valid index and the serialized Configuration.
			xmlOut.WriteStartElement(bctrl.Name);

			xmlOut.WriteAttributeString("Type", bctrl.GetType().FullName);
			xmlOut.WriteStartElement("Location");
			xmlOut.WriteAttributeString("X", bctrl.Location.X.ToString(CultureInfo.CurrentUICulture));
			xmlOut.WriteAttributeString("Y", bctrl.Location.Y.ToString(CultureInfo.CurrentUICulture));
			xmlOut.WriteEndElement();
			xmlOut.WriteStartElement("Size");
			xmlOut.WriteAttributeString("Width", bctrl.Size.Width.ToString(CultureInfo.CurrentUICulture));
			xmlOut.WriteAttributeString("Height", bctrl.Size.Height.ToString(CultureInfo.CurrentUICulture));
			xmlOut.WriteEndElement();
			xmlOut.WriteStartElement("MinimumSize");
			xmlOut.WriteAttributeString("Width", bctrl.MinimumSize.Width.ToString(CultureInfo.CurrentUICulture));
			xmlOut.WriteAttributeString("Height", bctrl.MinimumSize.Height.ToString(CultureInfo.CurrentUICulture));
			xmlOut.WriteEndElement();
			xmlOut.WriteStartElement("MaximumSize");
			xmlOut.WriteAttributeString("Width", bctrl.MaximumSize.Width.ToString(CultureInfo.CurrentUICulture));
			xmlOut.WriteAttributeString("Height", bctrl.MaximumSize.Height.ToString(CultureInfo.CurrentUICulture));
			xmlOut.WriteEndElement();
			// One Channel element per valid index. Signal attributes are written only for bound
			// channels, and the Fixed values always.
			uint[] indexes = bctrl.GetValidChannelIndexes();
			foreach (uint index in indexes)
			{
				xmlOut.WriteStartElement("Channel");
				// Number comes from the channel data, not from the loop index. LoadControlFromXml
				// looks the channel up by this value.
				xmlOut.WriteAttributeString("Number", bctrl.GetChannelData(index).Number.ToString(CultureInfo.CurrentUICulture));
				xmlOut.WriteAttributeString("Autoscale", bctrl.GetChannelData(index).AutoScale.ToString(CultureInfo.CurrentUICulture));
				if (bctrl.GetChannelData(index).Signal != null)
					xmlOut.WriteAttributeString("Signal", bctrl.GetChannelData(index).Signal.Id.ToString(CultureInfo.CurrentUICulture));
				if (bctrl.GetChannelData(index).MaxSignal != null)
					xmlOut.WriteAttributeString("MaximumSignal", bctrl.GetChannelData(index).MaxSignal.Id.ToString(CultureInfo.CurrentUICulture));
				if (bctrl.GetChannelData(index).MinSignal != null)
					xmlOut.WriteAttributeString("MinimumSignal", bctrl.GetChannelData(index).MinSignal.Id.ToString(CultureInfo.CurrentUICulture));
				if (bctrl.GetChannelData(index).WarningLevelSignal != null)
					xmlOut.WriteAttributeString("WarningSignal", bctrl.GetChannelData(index).WarningLevelSignal.Id.ToString(CultureInfo.CurrentUICulture));
				if (bctrl.GetChannelData(index).DangerLevelSignal != null)
					xmlOut.WriteAttributeString("DangerSignal", bctrl.GetChannelData(index).DangerLevelSignal.Id.ToString(CultureInfo.CurrentUICulture));
				// The Fixed* values are written using CurrentUICulture. They are read back with
				// float.TryParse and CurrentUICulture, and a value that does not parse is
				// silently skipped.
				xmlOut.WriteAttributeString("FixedMinimum", bctrl.GetChannelData(index).FixedMinimum.ToString(CultureInfo.CurrentUICulture));
				xmlOut.WriteAttributeString("FixedMaximum", bctrl.GetChannelData(index).FixedMaximum.ToString(CultureInfo.CurrentUICulture));
				xmlOut.WriteAttributeString("FixedWarning", bctrl.GetChannelData(index).FixedWarning.ToString(CultureInfo.CurrentUICulture));
				xmlOut.WriteAttributeString("FixedDanger", bctrl.GetChannelData(index).FixedDanger.ToString(CultureInfo.CurrentUICulture));
				xmlOut.WriteEndElement();
			}
			xmlOut.WriteStartElement("Configuration");
			// The XmlSerializer is built for the runtime type of the control's Configuration.
			// Loading builds it from the target control's current Configuration type, so the two
			// types must match.
			XmlSerializer serializer = new XmlSerializer(bctrl.Configuration.GetType());
			// Serialize to string.
			serializer.Serialize(xmlOut, bctrl.Configuration);
			xmlOut.WriteEndElement();
			xmlOut.WriteEndElement();
		}

		/// <summary>
		/// Writes a ControlData element (Version 1, toolbox position) holding the panel's controls,
		/// then one ExternalControl per external window with its window Location and Size followed
		/// by the wrapped control. The designer is switched off during the write and restored to
		/// its previous state afterwards.
		/// </summary>
		public void SaveToXml(XmlTextWriter xmlOut)
		{
			// Deactivate designer - otherwise LoadFromXml won't work
			// part of bug diary [0001198]
			bool activated = designer.Active;
			designer.Active = false;

			List<BaseControl> list = new List<BaseControl>();
			// Only this control's own tree is walked here; external windows are written separately
			// below, so their controls are not written twice.
			GetBaseControlsInternal(list, this, 0);

			xmlOut.WriteStartElement("ControlData");
			xmlOut.WriteAttributeString("Version", "1");
			xmlOut.WriteAttributeString("ToolboxLocation_X", this.tboxLocation.X.ToString(CultureInfo.CurrentUICulture));
			xmlOut.WriteAttributeString("ToolboxLocation_Y", this.tboxLocation.Y.ToString(CultureInfo.CurrentUICulture));

			foreach (BaseControl ictrl in list)
				SaveControlToXml(xmlOut, ictrl);

			// Each entry is cast to TopmostControl; any other control type in ControlsExternal
			// would throw InvalidCastException.
			foreach (TopmostControl tctrl in this.ControlsExternal)
			{
				if (tctrl.Controls != null && tctrl.Controls.Count != 0 && tctrl.Controls[0] is BaseControl)
				{
					//save only the first appropriate child control in case of an external control
					xmlOut.WriteStartElement("ExternalControl");
					xmlOut.WriteStartElement("Location");
					xmlOut.WriteAttributeString("X", tctrl.Left.ToString(CultureInfo.CurrentUICulture));
					xmlOut.WriteAttributeString("Y", tctrl.Top.ToString(CultureInfo.CurrentUICulture));
					xmlOut.WriteEndElement();
					xmlOut.WriteStartElement("Size");
					xmlOut.WriteAttributeString("Width", tctrl.Width.ToString(CultureInfo.CurrentUICulture));
					xmlOut.WriteAttributeString("Height", tctrl.Height.ToString(CultureInfo.CurrentUICulture));
					xmlOut.WriteEndElement();
					SaveControlToXml(xmlOut, (BaseControl)tctrl.Controls[0]);
					xmlOut.WriteEndElement();
				}
			}

			xmlOut.WriteEndElement();

			designer.Active = activated;
		}

		/// <summary>
		/// The reader must be on a control's start element. An element without a Type attribute is
		/// skipped. The type is looked up first with Type.GetType and then, ignoring case, in the
		/// generated controls assembly. An unknown type throws InvalidDataException. An existing
		/// bctrl of the same type is reused, otherwise a new one is created. If creation fails, the
		/// error is shown and the element is still read through with bctrl null, so the reader
		/// stays in step.
		/// </summary>
		private static void LoadControlFromXml(XmlTextReader xmlIn, ref BaseControl bctrl)
		{
			int savedHeight;

			// current outer xml element available?
			string strType = xmlIn.GetAttribute("Type");
			if (strType == null)
				xmlIn.Skip();
			else
			{
				// find type of control and create it?
				Type type = Type.GetType(strType);  // standard types from assembly
				// Type.GetType with a name that is not assembly-qualified searches only the
				// calling assembly and mscorlib, so generated types come from the second lookup.
				if (type == null)
					type = ControlGenerator.controlAssembly.GetType(strType, false, true); // generated controls

				if (type != null)
				{
					// create control if undefined or of different type
					if (bctrl == null || bctrl.GetType() != type)
					{
						try
						{
							bctrl = (BaseControl)Activator.CreateInstance(type);
						}
						catch (System.Exception e)
						{
							bctrl = null;
							string message = e.Message;
							if (e.InnerException != null)
								message = e.Message + "\r\n" + e.InnerException.Message;
							MessageBox.Show(Form.ActiveForm, message, Resources.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}

					// Moves the reader onto the first child element.
					xmlIn.ReadStartElement();

					// read all inner xml elements
					while (xmlIn.NodeType != XmlNodeType.EndElement)
					{
						int width = 0;
						int height = 0;
						switch (xmlIn.Name)
						{
							case "Location":
								int x, y;
								x = int.Parse(xmlIn.GetAttribute("X"), CultureInfo.CurrentUICulture);
								y = int.Parse(xmlIn.GetAttribute("Y"), CultureInfo.CurrentUICulture);
								if (bctrl != null)
									bctrl.Location = new Point(x, y);
								break;

							case "Size":
								width = int.Parse(xmlIn.GetAttribute("Width"), CultureInfo.CurrentUICulture);
								height = int.Parse(xmlIn.GetAttribute("Height"), CultureInfo.CurrentUICulture);
								if (bctrl != null)
									bctrl.Size = new Size(width, height);
								break;

							case "MinimumSize":
								width = int.Parse(xmlIn.GetAttribute("Width"), CultureInfo.CurrentUICulture);
								height = int.Parse(xmlIn.GetAttribute("Height"), CultureInfo.CurrentUICulture);
								if (bctrl != null)
									bctrl.MinimumSize = new Size(width, height);
								break;

							case "MaximumSize":
								width = int.Parse(xmlIn.GetAttribute("Width"), CultureInfo.CurrentUICulture);
								height = int.Parse(xmlIn.GetAttribute("Height"), CultureInfo.CurrentUICulture);
								if (bctrl != null)
									bctrl.MaximumSize = new Size(width, height);
								break;

							// The Number attribute must name a channel the control supports;
							// otherwise the break leaves this case and every other attribute of
							// the element is ignored.
							case "Channel":
								{
									uint number = 0;
									float floatValue = 0.0f;
									bool boolValue = true;
									ChannelRef channel = null;

									string strValue = xmlIn.GetAttribute("Number");
									if (bctrl != null && string.IsNullOrEmpty(strValue) == false)
									{
										number = uint.Parse(strValue, CultureInfo.CurrentUICulture);
										if (bctrl.GetChannelData(number) == null)  // check if supported
										{
											break;
										}
									}

									strValue = xmlIn.GetAttribute("Autoscale");
									// Boolean.TryParse accepts "True" and "False" as written by
									// SaveControlToXml. An absent or unparsable value leaves
									// AutoScale unchanged.
									if (bctrl != null && Boolean.TryParse(strValue, out boolValue))
										bctrl.GetChannelData(number).AutoScale = boolValue;

									strValue = xmlIn.GetAttribute("Signal");
									if (bctrl != null && string.IsNullOrEmpty(strValue) == false)
									{
										channel = new ChannelRef(strValue);
										if (channel != null)
											bctrl.GetChannelData(number).Signal = channel;
									}

									strValue = xmlIn.GetAttribute("MaximumSignal");
									if (bctrl != null && string.IsNullOrEmpty(strValue) == false)
									{
										channel = new ChannelRef(strValue);
										if (channel != null)
											bctrl.GetChannelData(number).MaxSignal = channel;
									}

									strValue = xmlIn.GetAttribute("MinimumSignal");
									if (bctrl != null && string.IsNullOrEmpty(strValue) == false)
									{
										channel = new ChannelRef(strValue);
										if (channel != null)
											bctrl.GetChannelData(number).MinSignal = channel;
									}

									strValue = xmlIn.GetAttribute("WarningSignal");
									if (bctrl != null && string.IsNullOrEmpty(strValue) == false)
									{
										channel = new ChannelRef(strValue);
										if (channel != null)
											bctrl.GetChannelData(number).WarningLevelSignal = channel;
									}

									strValue = xmlIn.GetAttribute("DangerSignal");
									if (bctrl != null && string.IsNullOrEmpty(strValue) == false)
									{
										channel = new ChannelRef(strValue);
										if (channel != null)
											bctrl.GetChannelData(number).DangerLevelSignal = channel;
									}

									strValue = xmlIn.GetAttribute("FixedMinimum");
									if (bctrl != null && string.IsNullOrEmpty(strValue) == false && float.TryParse(strValue, NumberStyles.Float, CultureInfo.CurrentUICulture, out floatValue))
										bctrl.GetChannelData(number).FixedMinimum = floatValue;

									strValue = xmlIn.GetAttribute("FixedMaximum");
									if (bctrl != null && string.IsNullOrEmpty(strValue) == false && float.TryParse(strValue, NumberStyles.Float, CultureInfo.CurrentUICulture, out floatValue))
										bctrl.GetChannelData(number).FixedMaximum = floatValue;

									strValue = xmlIn.GetAttribute("FixedWarning");
									if (bctrl != null && string.IsNullOrEmpty(strValue) == false && float.TryParse(strValue, NumberStyles.Float, CultureInfo.CurrentUICulture, out floatValue))
										bctrl.GetChannelData(number).FixedWarning = floatValue;

									strValue = xmlIn.GetAttribute("FixedDanger");
									if (bctrl != null && string.IsNullOrEmpty(strValue) == false && float.TryParse(strValue, NumberStyles.Float, CultureInfo.CurrentUICulture, out floatValue))
										bctrl.GetChannelData(number).FixedDanger = floatValue;
								}
								break;

							// The control's Height is saved before the Configuration is
							// deserialized and set back afterwards, so the height from the Size
							// element is kept. With no control, ReadInnerXml consumes the content
							// so that ReadEndElement finds the closing tag.
							case "Configuration":
								XmlSerializer serializer = null;
								savedHeight = bctrl != null ? bctrl.Height : 0;
								if (bctrl != null)
									serializer = new XmlSerializer(bctrl.Configuration.GetType());
								xmlIn.ReadStartElement();
								if (bctrl != null)
									bctrl.Configuration = (PreferencesDisplayControl)serializer.Deserialize(xmlIn);
								else
									xmlIn.ReadInnerXml();
								xmlIn.ReadEndElement();
								if (bctrl != null)
									bctrl.Height = savedHeight;  // restore height - don't take from configuration
								break;

						} // switch

						// skip unknown subtype
						if (xmlIn.NodeType != XmlNodeType.EndElement)
							xmlIn.Read();
					}
					// Consumes the control's end tag, leaving the reader on the next sibling.
					xmlIn.ReadEndElement();
				}
				else
					throw new InvalidDataException("XML information for control are invalid!");
			}
		}

		/// <summary>
		/// Acts only when the reader is on a non-empty ControlData start element; otherwise it
		/// returns without reading. Design mode is turned off first. Toolbox coordinates that fail
		/// to parse keep their old values. Each child element becomes either an external window or
		/// a control added to panel1. When it finishes, the reader is past the ControlData end tag
		/// and config has been reapplied.
		/// </summary>
		public void LoadFromXml(XmlTextReader xmlIn)
		{
			BaseControl bctrl = null;

			if (xmlIn == null)
				return;

			// make sure designer is inactive
			if (designer.Active)
				this.OnDesign(this, null);

			// check id this is our data
			if (xmlIn.Name != "ControlData" || xmlIn.IsEmptyElement)
				return;
			// load this data
			else
			{
				int coordinate = 0;
				string _newTbLoc = xmlIn.GetAttribute("ToolboxLocation_X");
				if (_newTbLoc != null)
				{
					if (int.TryParse(_newTbLoc, out coordinate) == true)
						tboxLocation.X = coordinate;
				}
				_newTbLoc = xmlIn.GetAttribute("ToolboxLocation_Y");
				if (_newTbLoc != null)
				{
					if (int.TryParse(_newTbLoc, out coordinate) == true)
						tboxLocation.Y = coordinate;
				}
				if (this.tbox != null)
					this.tbox.Location = this.tboxLocation;

				xmlIn.ReadStartElement();

				// read all control elements
				while (!xmlIn.EOF && xmlIn.Name != "ControlData" && xmlIn.NodeType != XmlNodeType.EndElement)
				{
					bctrl = null;

					// read control outer xml element
					if (xmlIn.Name == "ExternalControl")
					{
						// create new form
						TopmostControl tm = null;
						int width = 0, height = 0, left = 0, top = 0;
						// read all inner xml elements
						while (!xmlIn.EOF && (xmlIn.Name != "ExternalControl" || xmlIn.NodeType != XmlNodeType.EndElement))
						{
							// init xml element
							xmlIn.ReadStartElement();
							switch (xmlIn.Name)
							{
								case "Location":
									left = int.Parse(xmlIn.GetAttribute("X"), CultureInfo.CurrentUICulture);
									top = int.Parse(xmlIn.GetAttribute("Y"), CultureInfo.CurrentUICulture);
									break;
								case "Size":
									width = int.Parse(xmlIn.GetAttribute("Width"), CultureInfo.CurrentUICulture);
									height = int.Parse(xmlIn.GetAttribute("Height"), CultureInfo.CurrentUICulture);
									break;
								default:
									LoadControlFromXml(xmlIn, ref bctrl);
									break;
							}
						}
						xmlIn.ReadEndElement();

						// A window is created only when a control was loaded. The saved Location
						// and Size apply to the window, not the control.
						if (bctrl != null)
						{
							tm = AddExternalControl(bctrl);
							tm.Width = width;
							tm.Height = height;
							tm.Left = left;
							tm.Top = top;
						}
					}
					else
					{
						LoadControlFromXml(xmlIn, ref bctrl);
						if (bctrl != null)
							this.panel1.Controls.Add(bctrl);  // add to panel
					}
				} // while

				xmlIn.ReadEndElement();

				// Each panel child is cast to IDisplayControl, so a child of any other type would
				// throw InvalidCastException.
				for (int i = 0; i < this.panel1.Controls.Count; i++)
				{
					((IDisplayControl)this.panel1.Controls[i]).parent = this;
					this.panel1.Controls[i].AllowDrop = false; // DragDrop does not work if child has this property
				}

				// Reapplies config so the loaded controls get their parent and the view settings.
				ApplyConfig(config);
			}
		}
		#endregion Interface IView Members

		#region IView2 Members

		public void AddChannel(string id)
		{
		}

		public void AddChannel(string id, bool newGraph, bool newYAxis)
		{
		}

		/// <summary>
		/// Appends the ids of bound channels in the same per-index order as GetAllChannels,
		/// duplicates included.
		/// </summary>
		public void GetChannels(List<string> channels)
		{
			List<BaseControl> list = new List<BaseControl>();

			GetBaseControls(list);
			foreach (Control ctrl in list)
			{
				if (ctrl is BaseControl)
				{
					BaseControl bctrl = (BaseControl)ctrl;
					uint[] indexes = bctrl.GetValidChannelIndexes();
					foreach (uint index in indexes)
					{
						if (bctrl.GetValueChannel(index) != null)
							channels.Add(bctrl.GetValueChannel(index).Id);
						if (bctrl.GetWarningLevelChannel(index) != null)
							channels.Add(bctrl.GetWarningLevelChannel(index).Id);
						if (bctrl.GetDangerLevelChannel(index) != null)
							channels.Add(bctrl.GetDangerLevelChannel(index).Id);
						if (bctrl.GetMinimumChannel(index) != null)
							channels.Add(bctrl.GetMinimumChannel(index).Id);
						if (bctrl.GetMaximumChannel(index) != null)
							channels.Add(bctrl.GetMaximumChannel(index).Id);
					}
				}
			}
		}

		/// <summary>
		/// Unbinds all five channel kinds at every valid index of every BaseControl in the panel
		/// and the external windows.
		/// </summary>
		public void DeleteAllChannels()
		{
			List<BaseControl> list = new List<BaseControl>();

			GetBaseControls(list);
			foreach (Control ctrl in list)
			{
				if (ctrl is BaseControl)
				{
					BaseControl bctrl = (BaseControl)ctrl;
					uint[] indexes = bctrl.GetValidChannelIndexes();
					foreach (uint index in indexes)
					{
						bctrl.SetValueChannel(index, null);
						bctrl.SetWarningLevelChannel(index, null);
						bctrl.SetDangerLevelChannel(index, null);
						bctrl.SetMinimumChannel(index, null);
						bctrl.SetMaximumChannel(index, null);
					}
				}
			}
		}

		/// <summary>
		/// Returns true without asking when there are no external windows. Otherwise it asks with a
		/// Yes/No box whose default button is No. ServiceNotification shows the box without an
		/// owner window.
		/// </summary>
		public bool CanClose { get { return (ControlsExternal == null || ControlsExternal.Count == 0) ? true : 
			MessageBox.Show("External controls are visible - close this plugin all the same?", 
				"Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.ServiceNotification) == DialogResult.Yes; } }

		/// <summary>
		/// Returns null when there are no external windows. Otherwise it holds "hide" when at least
		/// one is visible and "show" when at least one is hidden. The loop stops once both kinds
		/// are found. SortedDictionary orders the entries by their text.
		/// </summary>
		public SortedDictionary<string, EventHandler> ContextMenuEntries
		{
			get
			{
				SortedDictionary<string, EventHandler> cmenu = new SortedDictionary<string, EventHandler>();

				if (ControlsExternal.Count > 0)
				{
					bool visibleFound = false;
					bool unVisibleFound = false;
					foreach (Control ctrl in ControlsExternal)
					{
						if (ctrl.Visible)
							visibleFound = true;
						else
							unVisibleFound = true;
						if (visibleFound && unVisibleFound)
							break;
					}

					if (visibleFound)
						cmenu.Add(Resources.Context_HideExternals, new EventHandler(OnHideExternals));
					if (unVisibleFound)
						cmenu.Add(Resources.Context_ShowExternals, new EventHandler(OnShowExternals));

					return cmenu;
				}
				return null;
			}
		}

		#endregion IView2 Members

		#region ICompositeView members
		/// <summary>
		/// Play state maps directly onto Realtime.
		/// </summary>
		public void GraphSetPlay(bool play)
		{
			Realtime = play;
		}
		public bool GraphGetPlay()
		{
			return Realtime;
		}

		public void GraphAutoColor()
		{
		}

		public void GraphAutoScale()
		{
		}

		public void GraphZoomOut(bool all)
		{
		}
		#endregion ICompositeView members

		#region Toolbar

		/// <summary>
		/// Reads false, and ignores writes, until ApplyConfig has set config.
		/// </summary>
		public bool ShowToolbar
		{
			get
			{
				return (this.config == null) ? false : this.config.ShowToolbar;
			}
			set
			{
				if (this.config == null)
					return;

				this.config.ShowToolbar = value;
				this.ApplyConfig(this.config);
			}
		}

		/// <summary>
		/// Goes through Realtime, so the change waits for the last ResumeRealTime while suspended.
		/// </summary>
		private void OnStartRealtime(object sender, EventArgs e)
		{
			Realtime = true;
		}

		private void OnStopRealtime(object sender, EventArgs e)
		{
			Realtime = false;
		}

		#endregion Toolbar


		/// <summary>
		/// Layout and config reapply run together in DoLayout.
		/// </summary>
		public void AutoSizeAllGraphs()
		{
			DoLayout();
		}

		/// <summary>
		/// Passes straight through to the base property.
		/// </summary>
		public new Point AutoScrollPosition
		{
			get
			{
				return base.AutoScrollPosition;
			}
			set
			{
				base.AutoScrollPosition=value;
			}
		}
		#region Drawing
		/// <summary>
		/// Replaces the base background painting with a fill of the clip area using the shared
		/// background brush. An empty clip draws nothing.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			if (pevent.ClipRectangle.IsEmpty)
				return;
			pevent.Graphics.FillRectangle(gdi.brushBackground, pevent.ClipRectangle);
		}
		#endregion Drawing

		/// <summary>
		/// The align and same-size buttons need at least two selected components, Delete needs one,
		/// and RunDesigner needs exactly one Designable BaseControl. All of them require design
		/// mode and an unlocked view. Start and Stop appear only outside design mode with at least
		/// one panel control, and follow the requested Realtime state. Example: unlocked, design
		/// mode, one selection gives align disabled and Delete enabled.
		/// </summary>
		protected void UpdateToolBarButtons()
		{
			int nCount = ((ISelectionService)designer.DesignerHost.GetService(typeof(ISelectionService))).SelectionCount;

			stripMain.Visible = config.ShowToolbar;

			btDesign.Enabled = !this.Locked;

			btAlignLeft.Enabled = (this.Locked == false) && designer.Active && (nCount > 1);
			btAlignCenter.Enabled = (this.Locked == false) && designer.Active && (nCount > 1);
			btAlignRight.Enabled = (this.Locked == false) && designer.Active && (nCount > 1);
			btAlignTop.Enabled = (this.Locked == false) && designer.Active && (nCount > 1);
			btAlignMiddle.Enabled = (this.Locked == false) && designer.Active && (nCount > 1);
			btAlignBottom.Enabled = (this.Locked == false) && designer.Active && (nCount > 1);
			btSameWidth.Enabled = (this.Locked == false) && designer.Active && (nCount > 1);
			btSameHeight.Enabled = (this.Locked == false) && designer.Active && (nCount > 1);
			btSameBoth.Enabled = (this.Locked == false) && designer.Active && (nCount > 1);
			btDelete.Enabled = (this.Locked == false) && designer.Active && (nCount > 0);
			btRunDesigner.Enabled = (this.Locked == false) && designer.Active && (nCount == 1) && 
				((((ISelectionService)designer.DesignerHost.GetService(typeof(ISelectionService))).PrimarySelection is BaseControl) &&
					(((BaseControl)((ISelectionService)designer.DesignerHost.GetService(typeof(ISelectionService))).PrimarySelection)).Designable);

			stripDesign.Visible = (this.Locked == false) && designer.Active;

			btStartRealTime.Enabled = (this.Locked == false) && designer.Active == false && panel1.Controls.Count > 0 && Realtime == false;
			btStopRealTime.Enabled = (this.Locked == false) && designer.Active == false && panel1.Controls.Count > 0 && Realtime == true;
		}

		#region Copmponent Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.stripMain = new System.Windows.Forms.ToolStrip();
			this.btStartRealTime = new System.Windows.Forms.ToolStripButton();
			this.btStopRealTime = new System.Windows.Forms.ToolStripButton();
			this.btDesign = new System.Windows.Forms.ToolStripButton();
			this.btRunDesigner = new System.Windows.Forms.ToolStripButton();
			this.stripDesign = new System.Windows.Forms.ToolStrip();
			this.btToolbox = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.btAlignLeft = new System.Windows.Forms.ToolStripButton();
			this.btAlignCenter = new System.Windows.Forms.ToolStripButton();
			this.btAlignRight = new System.Windows.Forms.ToolStripButton();
			this.btAlignTop = new System.Windows.Forms.ToolStripButton();
			this.btAlignMiddle = new System.Windows.Forms.ToolStripButton();
			this.btAlignBottom = new System.Windows.Forms.ToolStripButton();
			this.btSameWidth = new System.Windows.Forms.ToolStripButton();
			this.btSameHeight = new System.Windows.Forms.ToolStripButton();
			this.btSameBoth = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btDelete = new System.Windows.Forms.ToolStripButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.designer = new Greatis.FormDesigner.Designer();
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.treasury1 = new Greatis.FormDesigner.Treasury();
			this.stripMain.SuspendLayout();
			this.stripDesign.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// stripMain
			// 
			this.stripMain.Dock = System.Windows.Forms.DockStyle.None;
			this.stripMain.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.stripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btStartRealTime,
            this.btStopRealTime,
            this.btDesign});
			this.stripMain.Location = new System.Drawing.Point(3, 0);
			this.stripMain.MinimumSize = new System.Drawing.Size(0, 31);
			this.stripMain.Name = "stripMain";
			this.stripMain.Size = new System.Drawing.Size(81, 31);
			this.stripMain.TabIndex = 1;
			// 
			// btStartRealTime
			// 
			this.btStartRealTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btStartRealTime.Name = "btStartRealtime";
			this.btStartRealTime.Size = new System.Drawing.Size(23, 28);
			this.btStartRealTime.Text = global::qualelia.Client.DisplayControls.Properties.Resources.Recorder_StartRealtime_Descr;
			this.btStartRealTime.Click += new System.EventHandler(this.OnStartRealtime);
			// 
			// btStopRealTime
			// 
			this.btStopRealTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btStopRealTime.Name = "btStopRealtime";
			this.btStopRealTime.Size = new System.Drawing.Size(23, 28);
			this.btStopRealTime.Text = global::qualelia.Client.DisplayControls.Properties.Resources.Recorder_StopRealtime_Descr;
			this.btStopRealTime.Click += new System.EventHandler(this.OnStopRealtime);
			// 
			// btDesign
			// 
			this.btDesign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btDesign.Name = "btDesign";
			this.btDesign.Size = new System.Drawing.Size(23, 28);
			this.btDesign.Text = global::qualelia.Client.DisplayControls.Properties.Resources.Recorder_Design_Descr;
			this.btDesign.Click += new System.EventHandler(this.OnDesign);
			// 
			// btRunDesigner
			// 
			this.btRunDesigner.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btRunDesigner.Image = global::qualelia.Client.DisplayControls.Properties.Resources.Designer;
			this.btRunDesigner.ImageTransparentColor = System.Drawing.Color.White;
			this.btRunDesigner.Name = "btRunDesigner";
			this.btRunDesigner.Size = new System.Drawing.Size(28, 28);
			this.btRunDesigner.Text = global::qualelia.Client.DisplayControls.Properties.Resources.Recorder_RunDesigner_Descr;
			this.btRunDesigner.Click += new System.EventHandler(this.OnRunDesigner);
			// 
			// stripDesign
			// 
			this.stripDesign.Dock = System.Windows.Forms.DockStyle.None;
			this.stripDesign.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.stripDesign.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btToolbox,
            this.btRunDesigner,
            this.toolStripSeparator3,
            this.btAlignLeft,
            this.btAlignCenter,
            this.btAlignRight,
            this.btAlignTop,
            this.btAlignMiddle,
            this.btAlignBottom,
            this.btSameWidth,
            this.btSameHeight,
            this.btSameBoth,
            this.toolStripSeparator1,
            this.toolStripSeparator2,
            this.btDelete});
			this.stripDesign.Location = new System.Drawing.Point(84, 0);
			this.stripDesign.MinimumSize = new System.Drawing.Size(0, 31);
			this.stripDesign.Name = "stripDesign";
			this.stripDesign.Size = new System.Drawing.Size(366, 31);
			this.stripDesign.TabIndex = 2;
			// 
			// btToolbox
			// 
			this.btToolbox.Checked = true;
			this.btToolbox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.btToolbox.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btToolbox.Image = global::qualelia.Client.DisplayControls.Properties.Resources.Toolbox;
			this.btToolbox.ImageTransparentColor = System.Drawing.Color.White;
			this.btToolbox.Name = "btToolbox";
			this.btToolbox.Size = new System.Drawing.Size(28, 28);
			this.btToolbox.Text = global::qualelia.Client.DisplayControls.Properties.Resources.ToolBoxToolTip;
			this.btToolbox.Click += new System.EventHandler(this.btToolbox_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
			// 
			// btAlignLeft
			// 
			this.btAlignLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btAlignLeft.Image = global::qualelia.Client.DisplayControls.Properties.Resources.al;
			this.btAlignLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btAlignLeft.Name = "btAlignLeft";
			this.btAlignLeft.Size = new System.Drawing.Size(28, 28);
			this.btAlignLeft.Text = global::qualelia.Client.DisplayControls.Properties.Resources.AlignLeft;
			this.btAlignLeft.Click += new System.EventHandler(this.OnAlignLeft);
			// 
			// btAlignCenter
			// 
			this.btAlignCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btAlignCenter.Image = global::qualelia.Client.DisplayControls.Properties.Resources.ac;
			this.btAlignCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btAlignCenter.Name = "btAlignCenter";
			this.btAlignCenter.Size = new System.Drawing.Size(28, 28);
			this.btAlignCenter.Text = global::qualelia.Client.DisplayControls.Properties.Resources.AlignCenter;
			this.btAlignCenter.Click += new System.EventHandler(this.OnAlignCenter);
			// 
			// btAlignRight
			// 
			this.btAlignRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btAlignRight.Image = global::qualelia.Client.DisplayControls.Properties.Resources.ar;
			this.btAlignRight.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btAlignRight.Name = "btAlignRight";
			this.btAlignRight.Size = new System.Drawing.Size(28, 28);
			this.btAlignRight.Text = global::qualelia.Client.DisplayControls.Properties.Resources.AlignRight;
			this.btAlignRight.Click += new System.EventHandler(this.OnAlignRight);
			// 
			// btAlignTop
			// 
			this.btAlignTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btAlignTop.Image = global::qualelia.Client.DisplayControls.Properties.Resources.at;
			this.btAlignTop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btAlignTop.Name = "btAlignTop";
			this.btAlignTop.Size = new System.Drawing.Size(28, 28);
			this.btAlignTop.Text = global::qualelia.Client.DisplayControls.Properties.Resources.AlignTop;
			this.btAlignTop.Click += new System.EventHandler(this.OnAlignTop);
			// 
			// btAlignMiddle
			// 
			this.btAlignMiddle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btAlignMiddle.Image = global::qualelia.Client.DisplayControls.Properties.Resources.am;
			this.btAlignMiddle.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btAlignMiddle.Name = "btAlignMiddle";
			this.btAlignMiddle.Size = new System.Drawing.Size(28, 28);
			this.btAlignMiddle.Text = global::qualelia.Client.DisplayControls.Properties.Resources.AlignMiddle;
			this.btAlignMiddle.Click += new System.EventHandler(this.OnAlignMiddle);
			// 
			// btAlignBottom
			// 
			this.btAlignBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btAlignBottom.Image = global::qualelia.Client.DisplayControls.Properties.Resources.ab;
			this.btAlignBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btAlignBottom.Name = "btAlignBottom";
			this.btAlignBottom.Size = new System.Drawing.Size(28, 28);
			this.btAlignBottom.Text = global::qualelia.Client.DisplayControls.Properties.Resources.AlignBottom;
			this.btAlignBottom.Click += new System.EventHandler(this.OnAlignBottom);
			// 
			// btSameWidth
			// 
			this.btSameWidth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btSameWidth.Image = global::qualelia.Client.DisplayControls.Properties.Resources.sw;
			this.btSameWidth.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btSameWidth.Name = "btSameWidth";
			this.btSameWidth.Size = new System.Drawing.Size(28, 28);
			this.btSameWidth.Text = global::qualelia.Client.DisplayControls.Properties.Resources.SameWidth;
			this.btSameWidth.Click += new System.EventHandler(this.OnSameWidth);
			// 
			// btSameHeight
			// 
			this.btSameHeight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btSameHeight.Image = global::qualelia.Client.DisplayControls.Properties.Resources.sh;
			this.btSameHeight.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btSameHeight.Name = "btSameHeight";
			this.btSameHeight.Size = new System.Drawing.Size(28, 28);
			this.btSameHeight.Text = global::qualelia.Client.DisplayControls.Properties.Resources.SameHeight;
			this.btSameHeight.Click += new System.EventHandler(this.OnSameHeight);
			// 
			// btSameBoth
			// 
			this.btSameBoth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btSameBoth.Image = global::qualelia.Client.DisplayControls.Properties.Resources.sb;
			this.btSameBoth.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btSameBoth.Name = "btSameBoth";
			this.btSameBoth.Size = new System.Drawing.Size(28, 28);
			this.btSameBoth.Text = global::qualelia.Client.DisplayControls.Properties.Resources.SameBoth;
			this.btSameBoth.Click += new System.EventHandler(this.OnSameBoth);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
			// 
			// btDelete
			// 
			this.btDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btDelete.Image = global::qualelia.Client.DisplayControls.Properties.Resources.delete;
			this.btDelete.ImageTransparentColor = System.Drawing.Color.White;
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(28, 28);
			this.btDelete.Text = global::qualelia.Client.DisplayControls.Properties.Resources.Controls_Delete;
			this.btDelete.Click += new System.EventHandler(this.OnDeleteControl);
			// 
			// panel1
			// 
			this.panel1.AllowDrop = true;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(508, 289);
			this.panel1.TabIndex = 2;
			this.panel1.DragOver += new System.Windows.Forms.DragEventHandler(this.DisplayControlManager_DragOver);
			this.panel1.MouseClick += new MouseEventHandler(HandlerMouseClick);
			this.panel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.DisplayControlManager_DragDrop);
			// 
			// designer
			// 
			this.designer.Active = false;
			this.designer.DesignedComponents = null;
			this.designer.DesignedForm = this.panel1;
			this.designer.FormTreasury = this.treasury1;
			this.designer.GridSize = new System.Drawing.Size(8, 8);
			this.designer.LogFile = null;
			this.designer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DisplayControlManager_KeyDown);
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.BottomToolStripPanelVisible = false;
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(508, 289);
			this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer1.LeftToolStripPanelVisible = false;
			this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.RightToolStripPanelVisible = false;
			this.toolStripContainer1.Size = new System.Drawing.Size(508, 320);
			this.toolStripContainer1.TabIndex = 3;
			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.stripMain);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.stripDesign);
			// 
			// treasury1
			// 
			this.treasury1.DesignerHost = null;
			this.treasury1.LogFile = null;
			// 
			// DisplayControlManager
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.toolStripContainer1);
			this.Name = "DisplayControlManager";
			this.Size = new System.Drawing.Size(508, 320);
			this.stripMain.ResumeLayout(false);
			this.stripMain.PerformLayout();
			this.stripDesign.ResumeLayout(false);
			this.stripDesign.PerformLayout();
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code

		/// <summary>
		/// Runs a control's own designer under the same conditions that enable btRunDesigner.
		/// </summary>
		private void OnRunDesigner(object sender, EventArgs e)
		{
			ISelectionService sel = (ISelectionService)designer.DesignerHost.GetService(typeof(ISelectionService));
			if (sel.SelectionCount == 1)
			{
				if (sel.PrimarySelection is BaseControl && ((BaseControl)sel.PrimarySelection).Designable)
				{
					((BaseControl)sel.PrimarySelection).RunDesigner();
				}
			}
		}

		/// <summary>
		/// Toggles design mode. Leaving it saves the toolbox position, hides the toolbox and gives
		/// each panel child this manager as parent. Entering it turns off AllowDrop on the panel
		/// children, points the designer at panel1, and shows the toolbox when btToolbox is
		/// checked, at the remembered position if there is one.
		/// </summary>
		private void OnDesign(object sender, EventArgs e)
		{
			if (designer.Active)
			{
				designer.Active = false;
				this.tboxLocation = this.tbox.Location;
				// remove parent of child controls to revert to parent property of BaseControl
				this.tbox.Hide();
				for (int i = 0; i < this.panel1.Controls.Count; i++)
				{
					((IDisplayControl)this.panel1.Controls[i]).parent = this;
				}
			}
			else
			{
				// disallow drop of Objects for allunderstanding
				for (int i = 0; i < this.panel1.Controls.Count; i++)
					this.panel1.Controls[i].AllowDrop = false; // DragDrop does not work if child has this property
				designer.DesignedForm = this.panel1;
				designer.Active = true;
				if (this.btToolbox.Checked)
				{
					this.tbox.Show(this.FindForm());
					if (this.tboxLocation.X >= 0)
						this.tbox.Location = this.tboxLocation;
				}
			}

			UpdateToolBarButtons();
		}

		/// <summary>
		/// Each align and size handler forwards to the designer, which acts on its current
		/// selection.
		/// </summary>
		private void OnAlignLeft(object sender, EventArgs e)
		{
			designer.Align(AlignType.Left);
		}

		private void OnAlignCenter(object sender, EventArgs e)
		{
			designer.Align(AlignType.Center);
		}

		private void OnAlignRight(object sender, EventArgs e)
		{
			designer.Align(AlignType.Right);
		}

		private void OnAlignTop(object sender, EventArgs e)
		{
			designer.Align(AlignType.Top);
		}

		private void OnAlignMiddle(object sender, EventArgs e)
		{
			designer.Align(AlignType.Middle);
		}

		private void OnAlignBottom(object sender, EventArgs e)
		{
			designer.Align(AlignType.Bottom);
		}

		private void OnSameWidth(object sender, EventArgs e)
		{
			designer.MakeSameSize(Greatis.FormDesigner.ResizeType.Width);
		}

		private void OnSameHeight(object sender, EventArgs e)
		{
			designer.MakeSameSize(Greatis.FormDesigner.ResizeType.Height);
		}

		private void OnSameBoth(object sender, EventArgs e)
		{
			designer.MakeSameSize(Greatis.FormDesigner.ResizeType.Both);
		}

		/// <summary>
		/// Binds the first id of a dropped ChannelDragObject to channel 1 of the display control
		/// under the drop point. DragEventArgs.KeyState bit 8 is Ctrl and bit 4 is Shift. Ctrl
		/// binds the minimum channel, Shift the maximum, and no modifier the value channel. Ctrl is
		/// tested first, so Ctrl+Shift binds the minimum. Any further ids are ignored.
		/// </summary>
		private void DisplayControlManager_DragDrop(object sender, DragEventArgs e)
		{
			Control ctrl = (Control)sender;
            // e.X and e.Y are screen coordinates, so they are converted to the sender's client
            // space before the hit test.
            Control child = ctrl.GetChildAtPoint(ctrl.PointToClient(new Point(e.X, e.Y)));
			if (child != null)
			{
				if (child is IDisplayControl)
				{
					IDisplayControl dctrl = child as IDisplayControl;
					if (e.Data.GetDataPresent(typeof(qualelia.Client.View.ChannelDragObject).FullName))
					{
						qualelia.Client.View.ChannelDragObject data = (qualelia.Client.View.ChannelDragObject)e.Data.GetData(typeof(qualelia.Client.View.ChannelDragObject).FullName);
						if ((e.KeyState & 8) == 8)
							dctrl.SetMinimumChannel(1, new ChannelRef(data.Ids[0]));
						else if ((e.KeyState & 4) == 4)
                            dctrl.SetMaximumChannel(1, new ChannelRef(data.Ids[0]));
						else
							dctrl.SetValueChannel(1, new ChannelRef(data.Ids[0]));
					}
				}
			}
		}

		/// <summary>
		/// Accepts a drop only outside design mode, over a display control child, and when
		/// GraphManDragObject supports the dragged data. Otherwise Effect is left unchanged.
		/// </summary>
		private void DisplayControlManager_DragOver(object sender, DragEventArgs e)
		{
			if (designer.Active)
				return;

			Control ctrl = (Control)sender;
			Control child = ctrl.GetChildAtPoint(ctrl.PointToClient(new Point(e.X, e.Y)));
			if (child != null)
			{
				if (child is IDisplayControl && GraphManDragObject.IsDragObjectSupported(e.Data))
				{
					e.Effect = DragDropEffects.All;
				}
			}
		}

		/// <summary>
		/// Drag-and-drop callback registered with the designer. It hit-tests the current mouse
		/// position against the host's root control, binds the first dragged id to channel 1 of the
		/// child found there, selects that child and reapplies config. It returns null for missing
		/// arguments, an empty array when there is no data or no child, and the child otherwise. A
		/// child that is not an IDisplayControl would throw InvalidCastException.
		/// </summary>
		public IComponent[] SetChannel(string format, object serializedData, IDesignerHost host)
		{
			if (serializedData == null || format == null || format.Length <= 0 || host == null)
				return null;
			qualelia.Client.View.ChannelDragObject data = (qualelia.Client.View.ChannelDragObject)((IDataObject)serializedData).GetData(format);
			if (data != null)
			{
				Control ctrl = host.RootComponent as Control;

				Control child = ctrl.GetChildAtPoint(ctrl.PointToClient(MousePosition));
				if (child != null)
				{
					((IDisplayControl)child).SetValueChannel(1, new ChannelRef(data.Ids[0]));
					ISelectionService sel = (ISelectionService)designer.DesignerHost.GetService(typeof(ISelectionService));
					System.Collections.ArrayList obj = new System.Collections.ArrayList(1);
					obj.Add(child);
					sel.SetSelectedComponents(obj);
					ApplyConfig(config);

					return new IComponent[] {child};
				}
			}
			return new IComponent[] {};
		}

		#region TreasuryOperation		

		/// <summary>
		/// Toolbar Delete button; removes the designer's current selection.
		/// </summary>
		private void OnDeleteControl(object sender, EventArgs e)
		{
			DeleteControls();
		}

		/// <summary>
		/// Flips btToolbox and shows or hides the toolbox to match. The position is remembered
		/// before hiding. Setting Visible raises tbox_VisibleChanged, which places the toolbox
		/// beside the form, and the remembered Location assigned after it then overrides that
		/// placement.
		/// </summary>
		private void btToolbox_Click(object sender, EventArgs e)
		{
			this.btToolbox.Checked = !this.btToolbox.Checked;
			if (this.tbox != null)
			{
				if (this.tbox.Visible == true)
					this.tboxLocation = this.tbox.Location;
				this.tbox.Visible = this.btToolbox.Checked;
				if (this.tbox.Visible == true)
					this.tbox.Location = this.tboxLocation;
			}
		}

		#endregion TreasuryOperation
	}
}
