// Stand-in for the DotNetMagic library's TabbedGroups: leaves (each a TabControl) laid side by
// side, page close and context menu requests, and the XML save/load with the global and page
// callbacks the hosts write their own data through.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Crownwood.DotNetMagic.Controls
{
    /// <summary>
    /// Leaves are created through RootSequence.AddNewLeaf, and each leaf is a TabControl child
    /// whose close, header-menu, mouse-down and selection events route back here and make it the
    /// active leaf. ClosePage raises PageCloseRequest, then drops the page, and removes an emptied
    /// leaf unless AtLeastOneLeaf would be left with none. OnLayout splits the width evenly between
    /// the leaves with 4-pixel gaps, and the last leaf takes the rounding remainder.
    /// SaveConfigToXml writes CustomGlobalData first and then one Leaf element per leaf, each
    /// holding Page elements with CustomPageData for the host. LoadConfigFromXml removes every
    /// existing leaf before rebuilding from that layout, then restores each leaf's selected page
    /// and the active leaf, and reapplies DisplayTabMode.
    /// </summary>
    public enum DisplayTabModes { ShowAll, HideAll }

    public class TGCloseRequestEventArgs : CancelEventArgs
    {
        public TGCloseRequestEventArgs(TabPage page) { TabPage = page; }
        public TabPage TabPage { get; private set; }
    }

    public class TGContextMenuEventArgs : CancelEventArgs
    {
        public TGContextMenuEventArgs(TabPage page, ContextMenuStrip menu) { TabPage = page; ContextMenuStrip = menu; }
        public TabPage TabPage { get; private set; }
        public ContextMenuStrip ContextMenuStrip { get; private set; }
    }

    public class TGPageSavingEventArgs : EventArgs
    {
        public TGPageSavingEventArgs(TabPage page, XmlTextWriter xmlOut) { TabPage = page; XmlOut = xmlOut; }
        public TabPage TabPage { get; private set; }
        public XmlTextWriter XmlOut { get; private set; }
    }

    public class TGPageLoadingEventArgs : EventArgs
    {
        public TGPageLoadingEventArgs(TabPage page, XmlTextReader xmlIn) { TabPage = page; XmlIn = xmlIn; }
        public TabPage TabPage { get; private set; }
        public XmlTextReader XmlIn { get; private set; }
    }

    public class TabGroupLeaf
    {
        private readonly TabControl tabControl;
        internal TabGroupLeaf(TabControl tc) { tabControl = tc; }
        public Control GroupControl { get { return tabControl; } }
        public TabPageCollection TabPages { get { return tabControl.TabPages; } }
    }

    public class TabGroupSequence
    {
        private readonly TabbedGroups owner;
        internal TabGroupSequence(TabbedGroups owner) { this.owner = owner; }
        public TabGroupLeaf AddNewLeaf() { return owner.CreateLeaf(); }
    }

    public class TabbedGroups : Control, ISupportInitialize
    {
        public delegate void GlobalSavingHandler(TabbedGroups tg, XmlTextWriter xmlOut);
        public delegate void GlobalLoadingHandler(TabbedGroups tg, XmlTextReader xmlIn);
        public delegate void PageSavingHandler(TabbedGroups tg, TGPageSavingEventArgs e);
        public delegate void PageLoadingHandler(TabbedGroups tg, TGPageLoadingEventArgs e);
        public delegate void PageContextMenuHandler(TabbedGroups tg, TGContextMenuEventArgs e);
        public delegate void PageCloseRequestHandler(TabbedGroups tg, TGCloseRequestEventArgs e);
        public delegate void TabControlCreatedHandler(TabbedGroups tg, TabControl tc);
        public delegate void TabControlRemovedHandler(TabbedGroups tg, TabControl tc);

        public event GlobalSavingHandler GlobalSaving;
        public event GlobalLoadingHandler GlobalLoading;
        public event PageSavingHandler PageSaving;
        public event PageLoadingHandler PageLoading;
        public event PageContextMenuHandler PageContextMenu;
        public event PageCloseRequestHandler PageCloseRequest;
        public event TabControlCreatedHandler TabControlCreated;
        public event TabControlRemovedHandler TabControlRemoved;

        private readonly List<TabGroupLeaf> leaves = new List<TabGroupLeaf>();
        private readonly TabGroupSequence rootSequence;
        private TabGroupLeaf activeLeaf;
        private DisplayTabModes displayTabMode = DisplayTabModes.ShowAll;

        public TabbedGroups()
        {
            rootSequence = new TabGroupSequence(this);
        }

        public TabGroupSequence RootSequence { get { return rootSequence; } }
        public bool AtLeastOneLeaf { get; set; }
        public TabGroupLeaf ProminentLeaf { get; set; }
        public Color ResizeBarColor { get; set; }
        public bool SaveControls { get; set; }
        public bool LayoutLock { get; set; }
        public bool ResizeBarLock { get; set; }

        public TabGroupLeaf ActiveLeaf
        {
            get { return activeLeaf; }
            set { if (value == null || leaves.Contains(value)) activeLeaf = value; }
        }

        public DisplayTabModes DisplayTabMode
        {
            get { return displayTabMode; }
            set
            {
                displayTabMode = value;
                foreach (TabGroupLeaf l in leaves)
                    ((TabControl)l.GroupControl).ShowTabs = value != DisplayTabModes.HideAll;
            }
        }

        public TabGroupLeaf FirstLeaf() { return leaves.Count > 0 ? leaves[0] : null; }

        public TabGroupLeaf NextLeaf(TabGroupLeaf current)
        {
            int i = leaves.IndexOf(current);
            return (i >= 0 && i + 1 < leaves.Count) ? leaves[i + 1] : null;
        }

        public void BeginInit() { }
        public void EndInit() { }

        internal TabGroupLeaf CreateLeaf()
        {
            TabControl tc = new TabControl();
            tc.ShowTabs = displayTabMode != DisplayTabModes.HideAll;
            TabGroupLeaf leaf = new TabGroupLeaf(tc);
            tc.CloseRequest += delegate { ClosePage(leaf, tc.SelectedTab); };
            tc.HeaderContextMenu += delegate(object s, MouseEventArgs e) { ShowPageMenu(leaf, e.Location); };
            tc.MouseDown += delegate { activeLeaf = leaf; };
            tc.SelectionChanged += delegate { activeLeaf = leaf; };
            leaves.Add(leaf);
            Controls.Add(tc);
            if (activeLeaf == null)
                activeLeaf = leaf;
            if (TabControlCreated != null)
                TabControlCreated(this, tc);
            PerformLayout();
            return leaf;
        }

        private void RemoveLeaf(TabGroupLeaf leaf)
        {
            TabControl tc = (TabControl)leaf.GroupControl;
            if (TabControlRemoved != null)
                TabControlRemoved(this, tc);
            leaves.Remove(leaf);
            Controls.Remove(tc);
            tc.Dispose();
            if (activeLeaf == leaf)
                activeLeaf = leaves.Count > 0 ? leaves[leaves.Count - 1] : null;
            PerformLayout();
        }

        /// <summary>Closes a page unless a handler cancels; an emptied leaf goes away too.</summary>
        internal void ClosePage(TabGroupLeaf leaf, TabPage page)
        {
            if (page == null)
                return;
            TGCloseRequestEventArgs e = new TGCloseRequestEventArgs(page);
            if (PageCloseRequest != null)
                PageCloseRequest(this, e);
            if (e.Cancel)
                return;
            leaf.TabPages.Remove(page);
            if (leaf.TabPages.Count == 0 && !(AtLeastOneLeaf && leaves.Count == 1))
                RemoveLeaf(leaf);
        }

        private void ShowPageMenu(TabGroupLeaf leaf, Point pt)
        {
            activeLeaf = leaf;
            TabControl tc = (TabControl)leaf.GroupControl;
            TabPage page = tc.SelectedTab;
            if (page == null)
                return;
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("Close", null, delegate { ClosePage(leaf, page); });
            TGContextMenuEventArgs e = new TGContextMenuEventArgs(page, menu);
            if (PageContextMenu != null)
                PageContextMenu(this, e);
            if (!e.Cancel)
                menu.Show(tc, pt);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            int n = leaves.Count;
            if (n > 0)
            {
                int bar = 4, w = (Width - bar * (n - 1)) / n;
                for (int i = 0; i < n; i++)
                    leaves[i].GroupControl.Bounds = new Rectangle(i * (w + bar), 0, i == n - 1 ? Width - i * (w + bar) : w, Height);
            }
            base.OnLayout(levent);
        }

        public void SaveConfigToXml(XmlTextWriter xmlOut)
        {
            xmlOut.WriteStartElement("TabbedGroups");
            xmlOut.WriteAttributeString("FormatVersion", "1");
            xmlOut.WriteStartElement("CustomGlobalData");
            if (GlobalSaving != null)
                GlobalSaving(this, xmlOut);
            xmlOut.WriteEndElement();
            foreach (TabGroupLeaf leaf in leaves)
            {
                TabControl tc = (TabControl)leaf.GroupControl;
                xmlOut.WriteStartElement("Leaf");
                xmlOut.WriteAttributeString("Active", leaf == activeLeaf ? "1" : "0");
                foreach (TabPage page in tc.TabPages)
                {
                    xmlOut.WriteStartElement("Page");
                    xmlOut.WriteAttributeString("Title", page.Title);
                    xmlOut.WriteAttributeString("ImageIndex", XmlConvert.ToString(page.ImageIndex));
                    xmlOut.WriteAttributeString("Selected", page == tc.SelectedTab ? "1" : "0");
                    xmlOut.WriteStartElement("CustomPageData");
                    if (PageSaving != null)
                        PageSaving(this, new TGPageSavingEventArgs(page, xmlOut));
                    xmlOut.WriteEndElement();
                    xmlOut.WriteEndElement();
                }
                xmlOut.WriteEndElement();
            }
            xmlOut.WriteEndElement();
        }

        /// <summary>
        /// Reads the TabbedGroups element the reader is on (and moves past it), replacing all
        /// leaves. Each callback gets its own reader on its custom data element.
        /// </summary>
        public void LoadConfigFromXml(XmlTextReader xmlIn)
        {
            xmlIn.MoveToContent();
            if (xmlIn.NodeType != XmlNodeType.Element || xmlIn.Name != "TabbedGroups")
                throw new ArgumentException("Expected TabbedGroups element");
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xmlIn.ReadOuterXml());

            while (leaves.Count > 0)
                RemoveLeaf(leaves[leaves.Count - 1]);

            XmlNode global = doc.DocumentElement.SelectSingleNode("CustomGlobalData");
            if (global != null && GlobalLoading != null)
                GlobalLoading(this, Fragment(global));
            TabGroupLeaf active = null;
            foreach (XmlElement leafNode in doc.DocumentElement.SelectNodes("Leaf"))
            {
                TabGroupLeaf leaf = CreateLeaf();
                TabPage selected = null;
                foreach (XmlElement pageNode in leafNode.SelectNodes("Page"))
                {
                    TabPage page = new TabPage(pageNode.GetAttribute("Title"));
                    if (pageNode.HasAttribute("ImageIndex"))
                        page.ImageIndex = XmlConvert.ToInt32(pageNode.GetAttribute("ImageIndex"));
                    XmlNode data = pageNode.SelectSingleNode("CustomPageData");
                    if (data != null && PageLoading != null)
                        PageLoading(this, new TGPageLoadingEventArgs(page, Fragment(data)));
                    leaf.TabPages.Add(page);
                    if (pageNode.GetAttribute("Selected") == "1")
                        selected = page;
                }
                if (selected != null)
                    ((TabControl)leaf.GroupControl).SelectedTab = selected;
                if (leafNode.GetAttribute("Active") == "1")
                    active = leaf;
            }
            if (active != null)
                activeLeaf = active;
            DisplayTabMode = displayTabMode;
        }

        private static XmlTextReader Fragment(XmlNode node)
        {
            XmlParserContext cxt = new XmlParserContext(null, null, "", XmlSpace.None);
            XmlTextReader reader = new XmlTextReader(node.OuterXml, XmlNodeType.Element, cxt);
            reader.XmlResolver = null;
            reader.WhitespaceHandling = WhitespaceHandling.None;
            reader.MoveToContent();
            return reader;
        }
    }
}
