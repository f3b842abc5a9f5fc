/*
 * A user control with two tabs: a signal tree for the configuration and a search list. Pressing
 * Return in the search box matches the typed text against signal names, and optionally against
 * their comments. The And and Or boxes narrow or extend the current result list instead of
 * replacing it. Double-clicking a tree node or list item, or dragging list items, passes channel
 * keys to the main form's recorder unless the control is locked. Assigning a different Config
 * swaps the tree's configuration and empties the result list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;

using qualelia.Utility;
using qualelia.Client;
using qualelia.IoConfiguration;
using qualelia.Utility.Controls.Tree;
using qualelia.Client.View;

using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
using SignalTreeFilter = qualelia.Client.View.ChannelTreeFilter;

namespace qualelia.Client
{
	public class SignalTreeSearchControl : System.Windows.Forms.UserControl
	{
        private Crownwood.DotNetMagic.Controls.TabControl tabControl1;
        private Crownwood.DotNetMagic.Controls.TabPage tabSignals;
        private Crownwood.DotNetMagic.Controls.TabPage tabSearch;
        private Label label1;
        private TextBox tbSearch;
        private CheckBox ckAnd;
        private CheckBox ckOr;
        private ListView resultsList;
        private ImageList imageList1;
        private ColumnHeader colName;
        private CheckBox ckSearchComments;
        private ToolTip gridTooltip;
        private IContainer components;

        private Mainfrm frm;
        private ClientSignalTree signalTree;

        /// <summary>
        /// When true, double-click adding and list dragging do nothing, and the Locked setter also
        /// turns off dragging in the tree.
        /// </summary>
        private bool bLocked;

        public SignalTreeSearchControl(Mainfrm frm)
		{
            this.frm = frm;
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // The strip supplies the tab icons, index 0 for the signals tab and 1 for search,
            // while result rows use the shared signal image list through each signal's ImageIndex.
            imageList1.Images.AddStrip(qualelia.Client.Properties.Resources.searchtree);
            resultsList.SmallImageList = SignalTreeImageList.List;

            // The tree is built here rather than in the designer code because its constructor
            // needs the main form; it is then set as the content of the signals tab.
            signalTree = new ClientSignalTree(frm);
            signalTree.Dock = DockStyle.Fill;
            (signalTree.Tree as Control).DoubleClick += new EventHandler(signalTree_DoubleClick);

            signalTree.Filter = SignalTreeFilter.Analog | SignalTreeFilter.Digital | SignalTreeFilter.TempDisabled;

            tabSignals.Control = signalTree;
            tabSignals.ImageIndex = 0;
            tabSearch.ImageIndex = 1;

            tabControl1.SelectedTab = tabSignals;
            Mainfrm.Style(tabControl1);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignalTreeSearchControl));
            this.tabControl1 = new Crownwood.DotNetMagic.Controls.TabControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabSignals = new Crownwood.DotNetMagic.Controls.TabPage();
            this.tabSearch = new Crownwood.DotNetMagic.Controls.TabPage();
            this.ckSearchComments = new System.Windows.Forms.CheckBox();
            this.resultsList = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.ckOr = new System.Windows.Forms.CheckBox();
            this.ckAnd = new System.Windows.Forms.CheckBox();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gridTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.OfficeDockSides = false;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowDropSelect = false;
            this.tabControl1.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE;
            this.tabControl1.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.tabSignals,
            this.tabSearch});
            this.tabControl1.TextInactiveColor = System.Drawing.SystemColors.ControlText;
            this.tabControl1.TextTips = true;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // tabSignals
            // 
            this.tabSignals.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabSignals.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabSignals.InactiveTextColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabSignals, "tabSignals");
            this.tabSignals.Name = "tabSignals";
            this.tabSignals.SelectBackColor = System.Drawing.Color.Empty;
            this.tabSignals.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabSignals.SelectTextColor = System.Drawing.Color.Empty;
            // 
            // tabSearch
            // 
            this.tabSearch.Controls.Add(this.ckSearchComments);
            this.tabSearch.Controls.Add(this.resultsList);
            this.tabSearch.Controls.Add(this.ckOr);
            this.tabSearch.Controls.Add(this.ckAnd);
            this.tabSearch.Controls.Add(this.tbSearch);
            this.tabSearch.Controls.Add(this.label1);
            this.tabSearch.InactiveBackColor = System.Drawing.Color.Empty;
            this.tabSearch.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tabSearch.InactiveTextColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabSearch, "tabSearch");
            this.tabSearch.Name = "tabSearch";
            this.tabSearch.SelectBackColor = System.Drawing.Color.Empty;
            this.tabSearch.Selected = false;
            this.tabSearch.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tabSearch.SelectTextColor = System.Drawing.Color.Empty;
            // 
            // ckSearchComments
            // 
            resources.ApplyResources(this.ckSearchComments, "ckSearchComments");
            this.ckSearchComments.Name = "ckSearchComments";
            // 
            // resultsList
            // 
            this.resultsList.AllowDrop = true;
            resources.ApplyResources(this.resultsList, "resultsList");
            this.resultsList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.resultsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName});
            this.resultsList.FullRowSelect = true;
            this.resultsList.HideSelection = false;
            this.resultsList.Name = "resultsList";
            this.resultsList.UseCompatibleStateImageBehavior = false;
            this.resultsList.View = System.Windows.Forms.View.Details;
            this.resultsList.DoubleClick += new System.EventHandler(this.resultsList_DoubleClick);
            this.resultsList.SizeChanged += new System.EventHandler(this.resultsList_SizeChanged);
            this.resultsList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.resultsList_ColumnClick);
            this.resultsList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.resultsList_MouseMove);
            this.resultsList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.resultsList_ItemDrag);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            // 
            // ckOr
            // 
            resources.ApplyResources(this.ckOr, "ckOr");
            this.ckOr.Name = "ckOr";
            this.ckOr.CheckedChanged += new System.EventHandler(this.ckOr_CheckedChanged);
            // 
            // ckAnd
            // 
            resources.ApplyResources(this.ckAnd, "ckAnd");
            this.ckAnd.Name = "ckAnd";
            this.ckAnd.CheckedChanged += new System.EventHandler(this.ckAnd_CheckedChanged);
            // 
            // tbSearch
            // 
            resources.ApplyResources(this.tbSearch, "tbSearch");
            this.tbSearch.Name = "tbSearch";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // SignalTreeSearchControl
            // 
            this.Controls.Add(this.tabControl1);
            this.Name = "SignalTreeSearchControl";
            resources.ApplyResources(this, "$this");
            this.tabControl1.ResumeLayout(false);
            this.tabSearch.ResumeLayout(false);
            this.tabSearch.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Checking Or unchecks And, and checking And unchecks Or. Unchecking does nothing, so both
        /// boxes may be clear, and that selects replace mode in Search.
        /// </summary>
        private void ckOr_CheckedChanged(object sender, EventArgs e)
        {
            if (ckOr.Checked) ckAnd.Checked = false;
        }

        private void ckAnd_CheckedChanged(object sender, EventArgs e)
        {
            if (ckAnd.Checked) ckOr.Checked = false;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CIoConfig Config
        {
            get { return signalTree.Config; }
            set 
            {
                // Returning early when the same object is assigned keeps the current results. A
                // new configuration clears the list, because each row's Tag holds a CSignal from
                // the old configuration.
                if (ReferenceEquals(signalTree.Config, value))
                    return;
                
                signalTree.Config = value;
                resultsList.Items.Clear();
            }
        }

        public bool Locked
        {
            get { return bLocked; }
            set
            {
                bLocked = value;
                signalTree.AllowDrag = !bLocked;
            }
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Returning true consumes the Return key so it goes no further once the search has
            // run.
            if (keyData == Keys.Return && tbSearch.Focused)
            {
                Search();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Runs in one of three modes. With no box checked, it clears the list and adds every valid
        /// matching signal. And only removes existing rows that fail the new pattern and never adds
        /// rows. Or adds matches that are not already listed. Example: the list holds rows from a
        /// search for "pump", and a search for "inlet" with And keeps only those rows that also
        /// match "inlet".
        /// </summary>
        private void Search()
        {
            // Without a configuration there is nothing to search, so the list stays as it is.
            if (signalTree.Config == null)
                return;
            try
            {
                using (new WaitCursor())
                {
                    // EndUpdate in the finally block pairs with this call even when matching
                    // throws; the error is shown in a message box and not rethrown.
                    resultsList.BeginUpdate();
                    if (!ckAnd.Checked && !ckOr.Checked)
                        resultsList.Items.Clear();

                    // Must run before any DoesSignalMatch call, because it stores the pattern and
                    // the comment option in fields that the matcher reads.
                    InitializeSearch();

                    if (ckAnd.Checked)
                    {
                        // Walking backwards keeps RemoveAt from shifting the rows that have not
                        // been visited yet.
                        for (int n = resultsList.Items.Count - 1; n >= 0; n--)
                        {
                            CSignal signal = resultsList.Items[n].Tag as CSignal;
                            if (!DoesSignalMatch(signal))
                                resultsList.Items.RemoveAt(n);
                        }
                    }
                    else
                    {
                        bool or = ckOr.Checked;
                        foreach (CModule moduleConfig in signalTree.Config.Modules)
                        {
                            // Analog and digital signals are walked as one index range. With 3
                            // analog and 2 digital, n = 0..2 reads Analog[n] and n = 3..4 reads
                            // Digital[n - 3].
                            int nAnalog = moduleConfig.Analog.Length, nSignalCount = nAnalog + moduleConfig.Digital.Length;
                            for (int n = 0; n < nSignalCount; n++)
                            {
                                CSignal signal = n < nAnalog ? moduleConfig.Analog[n] : moduleConfig.Digital[n - nAnalog];
                                if (!signal.Valid)
                                    continue;
                                if (DoesSignalMatch(signal))
                                {
                                    if (or)
                                    {
                                        // Duplicates are found by comparing each row's Tag by
                                        // reference, which is a linear scan of the list for every
                                        // match.
                                        bool bFound = false;
                                        foreach (ListViewItem item in resultsList.Items)
                                        {
                                            if (item.Tag == signal)
                                            {
                                                bFound = true;
                                                break;
                                            }
                                        }
                                        if (bFound)
                                            continue;
                                    }
                                    // Logic signals show only their Name; other signals show their
                                    // Id, a space, then their Name, for example "12 Flow".
                                    ListViewItem newItem = new ListViewItem(
                                        new string[1] {(signal is CSignalLogic) ? (signal as CSignalLogic).Name :
                                        (signal.Id + " " + signal.Name)},
                                        signal.ImageIndex);
                                    newItem.Tag = signal;

                                    resultsList.Items.Add(newItem);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                resultsList.EndUpdate();
            }
        }

        string pattern = "";
        bool bSearchComments = false;

        private void InitializeSearch()
        {
            // Typing "pump" gives the pattern "*PUMP*", and an empty box gives "**". The matching
            // itself is done by SearchHelper.MatchString.
            pattern = "*" + tbSearch.Text + "*";
            pattern = pattern.ToUpper();
            bSearchComments = ckSearchComments.Checked;
        }

        private bool DoesSignalMatch(CSignal signal)
        {
            // The name is tried first. The two comments are tried only when the comment option was
            // set at search start, and an empty comment is skipped.
            if (SearchHelper.MatchString(pattern, signal.Name))
                return true;
            if (bSearchComments)
            {
                if (signal.Comment1.Length > 0 && SearchHelper.MatchString(pattern, signal.Comment1))
                    return true;
                if (signal.Comment2.Length > 0 && SearchHelper.MatchString(pattern, signal.Comment2))
                    return true;
            }
            return false;
        }
        private void resultsList_SizeChanged(object sender, System.EventArgs e)
        {
            // The single column is kept as wide as the list's client area.
            colName.Width = resultsList.ClientSize.Width;
        }

        private void resultsList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Each header click flips the sort direction. When sorting is None, the first click
            // gives Ascending.
            if (resultsList.Sorting == SortOrder.Ascending)
                resultsList.Sorting = SortOrder.Descending;
            else
                resultsList.Sorting = SortOrder.Ascending;
            resultsList.Sort();
        }

        private void signalTree_DoubleClick(object sender, EventArgs e)
        {
            // A node whose Tag is not a CSignal becomes null through the cast, and
            // AddSignalToRecorder ignores null.
            if (signalTree.Tree.SelectedNode == null)
                return;
            AddSignalToRecorder(signalTree.Tree.SelectedNode.Tag as CSignal);
        }

        private void resultsList_DoubleClick(object sender, System.EventArgs e)
        {
            if (resultsList.FocusedItem == null)
                return;
            AddSignalToRecorder(resultsList.FocusedItem.Tag as CSignal);
        }

        private void AddSignalToRecorder(CSignal signal)
        {
            if (bLocked || signal == null)
                return;
            // Adds to the recorder's current view, or creates a default view when there is none;
            // if that also fails, nothing is added. Logic signals are keyed by SignalName and
            // other signals by their Id string, which is the same key used when dragging.
            IView view = frm.RecorderControl.CurrentView;
            if (view == null)
            {
                view = frm.RecorderControl.AddDefaultView();
                if (view == null)
                    return;
            }
            view.AddChannel(
                (signal is CSignalLogic) ? (signal as CSignalLogic).SignalName : signal.Id.ToString());
        }

        private void resultsList_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (bLocked)
                return;

            // add selected channels from list into drag instance
            List<string> saChannels = new List<string>();
            ListView.SelectedListViewItemCollection itemCollection = resultsList.SelectedItems;
            // Rows come only from Search, so each Tag is a CSignal and the cast holds.
            foreach (ListViewItem item in itemCollection)
                saChannels.Add((item.Tag is CSignalLogic) ? ((CSignalLogic)item.Tag).SignalName : ((CSignal)item.Tag).Id.ToString());
            // DoDragDrop blocks until the drop ends, so the recorder's StartDrag and StopDrag
            // bracket the whole drag.
            frm.RecorderControl.StartDrag();

            ChannelDragObject dragObject = new ChannelDragObject(saChannels.ToArray());
            this.DoDragDrop(dragObject, DragDropEffects.Copy);
            frm.RecorderControl.StopDrag();
        }

        private void resultsList_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Shows both comments on two lines, or whichever comment is non-empty. An empty string
            // clears the tooltip when the signal has no comments or the pointer is not over a row.
            ListViewItem item = resultsList.GetItemAt(e.X, e.Y);
            if (item != null && item.Tag is CSignal)
            {
                CSignal signal = (CSignal)item.Tag;
                if (signal.Comment1.Length > 0
                    && signal.Comment2.Length > 0)
                {
                    gridTooltip.SetToolTip(resultsList,
                        signal.Comment1 + "\r\n" + signal.Comment2);
                    return;
                }
                else if (signal.Comment1.Length > 0)
                {
                    gridTooltip.SetToolTip(resultsList, signal.Comment1);
                    return;
                }
                else if (signal.Comment2.Length > 0)
                {
                    gridTooltip.SetToolTip(resultsList, signal.Comment2);
                    return;
                }
                gridTooltip.SetToolTip(resultsList, "");
                return;
            }
            gridTooltip.SetToolTip(resultsList, "");
        }
	}
}
