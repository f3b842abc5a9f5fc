/*
 * Shows a properties dialog with a tree of pages on the left and the selected page's control on
 * the right. LoadDatasource builds the tree through AddNode, which puts every page control,
 * hidden, into the right-hand panel and records each property page in the order it is added.
 * Selecting a tree node shows only that node's page. OK and Apply save the recorded pages in that
 * order and then raise Apply; OK also closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using qualelia.Client.View;

namespace qualelia.Client.DisplayControls
{
    /// <summary>
    /// Properties dialog of the Controls view: a tree of pages (view, widget, signals) beside the
    /// selected page, with OK, Apply and Cancel. OK and Apply save every page.
    /// </summary>
    internal class PropertiesForm : Form
    {
        private TreeView tvNodes;
        private Panel pnlPage;
        private Button btnOK;
        private Button btnApply;
        private Button btnCancel;
        /// <summary>
        /// Property pages in depth-first order, each parent before its children, which is the order
        /// SavePages relies on; nodes that are only preference nodes appear in the tree but are
        /// never saved here.
        /// </summary>
        private List<IViewPropertiesNode> pages = new List<IViewPropertiesNode>();

        /// <summary>
        /// Raised from both OK and Apply, after every recorded page has saved.
        /// </summary>
        public event EventHandler Apply;

        public PropertiesForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tvNodes = new TreeView();
            this.pnlPage = new Panel();
            this.btnOK = new Button();
            this.btnApply = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.ClientSize = new Size(680, 440);
            this.tvNodes.SetBounds(8, 8, 180, 384);
            this.tvNodes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.tvNodes.HideSelection = false;
            this.tvNodes.ImageList = new ImageList();
            this.tvNodes.AfterSelect += new TreeViewEventHandler(tvNodes_AfterSelect);
            this.pnlPage.SetBounds(196, 8, 476, 384);
            this.pnlPage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlPage.AutoScroll = true;
            this.btnOK.SetBounds(416, 404, 80, 26);
            this.btnOK.Text = Properties.Resources.OK;
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnApply.SetBounds(504, 404, 80, 26);
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new EventHandler(btnApply_Click);
            this.btnCancel.SetBounds(592, 404, 80, 26);
            this.btnCancel.Text = Properties.Resources.CANCEL;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            foreach (Button b in new Button[] { btnOK, btnApply, btnCancel })
                b.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Controls.AddRange(new Control[] { tvNodes, pnlPage, btnOK, btnApply, btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = Properties.Resources.Controls_Properties;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the pages for a Controls view, or for a widget (its view page, the widget page
        /// named by its ControlPropertiesTab attribute and the widget's signals page).
        /// </summary>
        public void LoadDatasource(Control datasource)
        {
            BaseControl ctrl = datasource as BaseControl;
            // A widget's manager is its parent; otherwise the data source must itself be the
            // manager, and any other control yields null here.
            DisplayControlManager manager = ctrl != null ? ctrl.parent : datasource as DisplayControlManager;

            DisplayControlManagerPropertiesTab managerTab = new DisplayControlManagerPropertiesTab();
            managerTab.LoadDatasource(manager, false);
            TreeNode selected = AddNode(tvNodes.Nodes, managerTab);

            if (ctrl != null)
            {
                Type tabType = typeof(DisplayControlPropertiesTab);
                object[] attrs = ctrl.GetType().GetCustomAttributes(typeof(ControlPropertiesTabAttribute), false);
                // With inherit set to false only an attribute on the widget's own class counts;
                // without exactly one, the default tab type is kept.
                if (attrs.Length == 1)
                    tabType = ((ControlPropertiesTabAttribute)attrs[0]).PropertiesTabType;
                // The attribute's type must derive from DisplayControlPropertiesTab and have a
                // public parameterless constructor, or this line throws.
                DisplayControlPropertiesTab tab = (DisplayControlPropertiesTab)Activator.CreateInstance(tabType);
                tab.LoadDatasource(ctrl, false);
                // The widget page becomes a child of the view page and is the node selected when
                // the dialog opens.
                selected = AddNode(selected.Nodes, tab);
            }
            tvNodes.ExpandAll();
            // Every page starts hidden, so nothing shows until this selection raises AfterSelect.
            tvNodes.SelectedNode = selected;
        }

        private TreeNode AddNode(TreeNodeCollection parent, IViewPreferencesNode node)
        {
            TreeNode tn = parent.Add(node.NodeName);
            tn.Tag = node;
            if (node.NodeImage != null)
            {
                tvNodes.ImageList.Images.Add(node.NodeImage);
                // Each image is appended, so the new one is always the last index; nodes with the
                // same image each add their own copy.
                tn.ImageIndex = tn.SelectedImageIndex = tvNodes.ImageList.Images.Count - 1;
            }
            if (node is IViewPropertiesNode)
                pages.Add((IViewPropertiesNode)node);
            node.PreferencesControl.Dock = DockStyle.Fill;
            // a page taller than the dialog scrolls
            if (node.PreferencesControl is ScrollableControl)
                ((ScrollableControl)node.PreferencesControl).AutoScroll = true;
            node.PreferencesControl.Visible = false;
            pnlPage.Controls.Add(node.PreferencesControl);
            // The recursion adds children after their parent, which gives pages its parent-first
            // order.
            foreach (IViewPreferencesNode child in node.Nodes)
                AddNode(tn.Nodes, child);
            return tn;
        }

        private void tvNodes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Hides every page except the one tagged on the selected node.
            foreach (Control c in pnlPage.Controls)
                c.Visible = e.Node != null && c == ((IViewPreferencesNode)e.Node.Tag).PreferencesControl;
        }

        /// <summary>
        /// Saves the pages parents first, so a widget page writes its settings before the signals
        /// page below it writes the channels.
        /// </summary>
        private void SavePages()
        {
            foreach (IViewPropertiesNode page in pages)
                page.SaveDatasource(false);
            if (Apply != null)
                Apply(this, EventArgs.Empty);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            SavePages();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            SavePages();
            // Setting DialogResult closes the modal dialog; Cancel closes through its own
            // DialogResult without saving.
            DialogResult = DialogResult.OK;
        }
    }
}
