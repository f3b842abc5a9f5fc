/*
 * Shows a modal properties dialog whose left tree lists property tabs and whose right pane shows
 * the selected tab's editor. LoadDatasource builds a tree of tab objects, loads each from the
 * given object, mirrors it into propTree with each tree node's Tag pointing back to its tab, and
 * preselects one. Selecting a tree node swaps that tab's control into the right pane. Apply and OK
 * walk the same tree to save every tab, optionally into preferences. A help provider is created
 * once in the constructor and is used to tag each tab with a help topic.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using qualelia.Client.View;
using qualelia.Client.GraphMan.Interfaces;
using qualelia.Client.GraphMan;

namespace qualelia.Client.GraphMan
{
    internal partial class PropertiesForm : Form
    {
        /// <summary>
        /// Manager resolved by LoadDatasource; null until then, or if the datasource matched no
        /// known type, in which case Apply skips the Config step.
        /// </summary>
        IBaseManager graphMan;

        protected System.Windows.Forms.HelpProvider helpProvider;

    	  public PropertiesForm()
        {
            InitializeComponent();
            // Must run before any SetHelpTopic call, since those calls do nothing while
            // helpProvider is null.
            SetupHelp();

            SetHelpTopic(this, "");
        }

        /// <summary>
        /// bScope adds a trigger tab, and its inverse is passed to every tab constructor. The
        /// datasource type picks which tabs are added, what each loads from, and which node starts
        /// selected. For any other type, no tab is loaded and no node is selected.
        /// </summary>
        public void LoadDatasource(object datasource, bool bScope)
        {
            TriggerPropertiesTab triggerTab = null;
            
            IViewPropertiesNode startNode = null;
            IViewPropertiesNode selectedNode = null;

           

            bool bGraphmanDialog = !bScope;

            // Root of the tab tree; every other tab is added as its child, so the tree is two
            // levels deep.
            GraphManPropertiesTab graphManTab = new GraphManPropertiesTab(bGraphmanDialog);
            SetHelpTopic(graphManTab, "629.htm");

            SignalPropertiesTab signalTab = new SignalPropertiesTab(bGraphmanDialog);
            graphManTab.Nodes.Add(signalTab);
            SetHelpTopic(signalTab, "630.htm");

            if (bScope)
            {
                triggerTab = new TriggerPropertiesTab();
                graphManTab.Nodes.Add(triggerTab);
                SetHelpTopic(triggerTab, "999.htm");
            }

            startNode = graphManTab;
            graphMan = null;

            if (datasource is IBaseManager)
            {
                graphMan = (IBaseManager)datasource;
                
                // A manager datasource gets no axis tabs, only the manager, signal and, when
                // scoped, trigger tabs.
                graphManTab.LoadDatasource(graphMan, false);

                signalTab.LoadDatasource(datasource, false);
                if (bScope)
                {
                    triggerTab.LoadDatasource(datasource, false);
                }

                selectedNode = graphManTab;
            }
            else if (datasource is IBaseGraph)
            {
                IBaseGraph graph = (IBaseGraph)datasource;
                graphMan = graph.manager;
                
                graphManTab.LoadDatasource(graphMan, false);
                signalTab.LoadDatasource(graph, false);
                if (bScope)
                {
                    triggerTab.LoadDatasource(graphMan, false);
                }

                XAxisPropertiesTab xAxisTab = new XAxisPropertiesTab(bGraphmanDialog);
                graphManTab.Nodes.Add(xAxisTab);
                SetHelpTopic(xAxisTab, "631.htm");

                xAxisTab.LoadDatasource(graph.xAxis, false);

                int nCount = 0;
                // Y axis tabs are labelled with the resource text plus a zero-based index, so a
                // graph with two Y axes gets labels ending in " 0" and " 1".
                foreach (YAxis yAxis in graph.yAxises)
                {
                    YAxisPropertiesTab yAxisTab = new YAxisPropertiesTab(bGraphmanDialog,
                        qualelia.Client.GraphMan.Properties.Resources.Recorder_YAxis + " " + nCount.ToString());
                    graphManTab.Nodes.Add(yAxisTab);
                    SetHelpTopic(yAxisTab, "632.htm");

                    yAxisTab.LoadDatasource(yAxis, false);
                    nCount++;
                }

                selectedNode = signalTab;
            }
            else if (datasource is Axis)
            {
                Axis axis = (Axis)datasource;
                
                graphMan = axis.manager;

                graphManTab.LoadDatasource(graphMan, false);
                IBaseGraph graph = null;
                if (axis is YAxis)
                {
                    graph = ((YAxis)axis).graph;
                }
                else if (axis is XAxis)
                {
                    XAxis xAxis = (XAxis)axis;
                    // An X axis can serve several graphs; the last one in its list supplies the
                    // signal and Y axis tabs.
                    graph = (IBaseGraph)xAxis.graphs[xAxis.graphs.Count - 1];
                }
                
                signalTab.LoadDatasource(graph, false);

                if (bScope)
                {
                    triggerTab.LoadDatasource(graphMan, false);
                }

                XAxisPropertiesTab xAxisTab = new XAxisPropertiesTab(bGraphmanDialog);
                graphManTab.Nodes.Add(xAxisTab);

                xAxisTab.LoadDatasource(graph.xAxis, false);
                SetHelpTopic(xAxisTab, "631.htm");

                // For a Y axis datasource the selection is set inside the loop below, where each Y
                // axis is compared by reference with the datasource.
                if (datasource is XAxis)
                {
                    selectedNode = xAxisTab;
                }

                int nCount = 0;
                foreach (YAxis yAxis in graph.yAxises)
                {
                    YAxisPropertiesTab yAxisTab = new YAxisPropertiesTab(bGraphmanDialog,
                        qualelia.Client.GraphMan.Properties.Resources.Recorder_YAxis + " " + nCount.ToString());
                    graphManTab.Nodes.Add(yAxisTab);
                    yAxisTab.LoadDatasource(yAxis, false);
                    SetHelpTopic(yAxisTab, "632.htm");

                    nCount++;
                    if (yAxis == axis)
                    {
                        selectedNode = yAxisTab;
                    }
                }
            }
            else if (datasource is TriggerContainer)
            {
                TriggerContainer trigContainer = (TriggerContainer)datasource;
                graphMan = trigContainer.manager;
                
                graphManTab.LoadDatasource(graphMan, false);
                signalTab.LoadDatasource(graphMan, false);
                triggerTab.LoadDatasource(datasource, false);

                // Axis tabs for a trigger container come from the manager's first graph, and are
                // added only if it has at least one graph.
                if (graphMan.graphs != null && graphMan.graphs.Count > 0)
                {
                    XAxisPropertiesTab xAxisTab = new XAxisPropertiesTab(bGraphmanDialog);
                    graphManTab.Nodes.Add(xAxisTab);
                    SetHelpTopic(xAxisTab, "631.htm");

                    xAxisTab.LoadDatasource(((IBaseGraph)graphMan.graphs[0]).xAxis, false);

                    int nCount = 0;
                    foreach (YAxis yAxis in ((IBaseGraph)graphMan.graphs[0]).yAxises)
                    {
                        YAxisPropertiesTab yAxisTab = new YAxisPropertiesTab(bGraphmanDialog,
                            qualelia.Client.GraphMan.Properties.Resources.Recorder_YAxis + " " + nCount.ToString());
                        graphManTab.Nodes.Add(yAxisTab);
                        SetHelpTopic(yAxisTab, "632.htm");

                        yAxisTab.LoadDatasource(yAxis, false);
                        nCount++;
                    }
                }
                
                selectedNode = triggerTab;
            }

            // Converts the tab tree into control nodes, selects the chosen tab, then expands
            // everything so all tabs are visible.
            CreateNodes(propTree.Nodes, startNode);
            SelectNode(propTree.Nodes, selectedNode);
            propTree.ExpandAll();
        }


        /// <summary>
        /// Recursive depth-first copy: a node's children are built before the node itself is added
        /// to the target collection. The Tag keeps the tab object so selection and saving can get
        /// back to it.
        /// </summary>
        private void CreateNodes(Crownwood.DotNetMagic.Controls.NodeCollection nodes, IViewPropertiesNode propNode)
        {
            if (nodes == null)
                return;

            Crownwood.DotNetMagic.Controls.Node n = 
                    new Crownwood.DotNetMagic.Controls.Node(propNode.NodeName);
            n.Image = propNode.NodeImage;
            n.Tag = propNode;

            foreach (IViewPropertiesNode p in propNode.Nodes)
            {
                CreateNodes(n.Nodes, p);
            }

            nodes.Add(n);
        }


        /// <summary>
        /// Depth-first search comparing each node's Tag by reference with the wanted tab; it stops
        /// at the first match and returns whether one was found.
        /// </summary>
        private bool SelectNode(Crownwood.DotNetMagic.Controls.NodeCollection nodes, IViewPropertiesNode propNode)
        {
            if (nodes == null)
                return false;

            foreach (Crownwood.DotNetMagic.Controls.Node node in nodes)
            {
                if (node.Tag == propNode)
                {
                    propTree.SelectedNode = node;
                    return true;
                }
                else if (SelectNode(node.Nodes, propNode))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Tags are cast to the preferences interface here, so a node whose tag lacks it empties
        /// the right pane instead of showing a control.
        /// </summary>
        private void propTree_AfterSelect(Crownwood.DotNetMagic.Controls.TreeControl tc, Crownwood.DotNetMagic.Controls.NodeEventArgs e)
        {
            IViewPreferencesNode prop = e.Node.Tag as IViewPreferencesNode;
            if (prop == null)
            {
                rightPane.Panel1.Controls.Clear();
                return;
            }

            rightPane.Panel1.SuspendLayout();
            
            prop.PreferencesControl.Dock = DockStyle.Fill;
            // The new control is added before old ones are removed. With one earlier control,
            // Count becomes 2, the loop runs once and removes index 0, leaving only the new
            // control.
            rightPane.Panel1.Controls.Add(prop.PreferencesControl);
            
            for (int i = 0; i < rightPane.Panel1.Controls.Count - 1; i++)
            {
                rightPane.Panel1.Controls.RemoveAt(0);
            }

            rightPane.Panel1.ResumeLayout();

        }


        /// <summary>
        /// Parents are saved before their children, and a node whose Tag is not a properties tab is
        /// skipped together with its whole subtree.
        /// </summary>
        private void SaveNodes(Crownwood.DotNetMagic.Controls.NodeCollection nodes, bool bApplyToPreferences)
        {
            foreach (Crownwood.DotNetMagic.Controls.Node node in nodes)
            {
                IViewPropertiesNode prop = node.Tag as IViewPropertiesNode;

                if (prop != null)
                {
                    prop.SaveDatasource(bApplyToPreferences);
                    if (node.Nodes.Count > 0)
                    {
                        SaveNodes(node.Nodes, bApplyToPreferences);
                    }
                }
            }
        }


        private void btApply_Click(object sender, EventArgs e)
        {
            // Every tab is saved first, so the registry write that follows sees all the changes.
            SaveNodes(propTree.Nodes, ckPreferences.Checked);
            if (ckPreferences.Checked)
            {
                Preferences.SaveToRegistry();
            }

            // Assigns Config to itself so the property's setter runs again with the current value
            // after the tabs have saved.
            if (graphMan != null)
                graphMan.Config = graphMan.Config;
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // Reuses Apply so OK saves exactly as Apply does; setting DialogResult afterwards
            // closes the modal dialog.
            btApply_Click(sender, e);
            DialogResult = DialogResult.OK;
            
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // btCancel also has DialogResult set in the designer; this sets the same value again.
            DialogResult = DialogResult.Cancel;
        }

        #region Help management
        //--------------------------------------------
        protected void SetupHelp()
        {
            // An empty help namespace leaves helpProvider null, which turns every later
            // SetHelpTopic call into a no-op.
            string strHelpNamespace = GraphManViewPlugin.Host.HelpNamespace;
            if (strHelpNamespace == "")
                return;

            helpProvider = new HelpProvider();
            helpProvider.HelpNamespace = strHelpNamespace;
        }


        //--------------------------------------------
        protected void SetHelpTopic(Control ctrl, string helpTopic)
        {
            if (helpProvider == null)
                return;

            // Each control is set to open its help as a topic, keyed by the given topic string.
            helpProvider.SetShowHelp(ctrl, true);
            helpProvider.SetHelpNavigator(ctrl, HelpNavigator.Topic);

            // The constructor passes an empty topic for the form itself, so the form gets the
            // fallback topic below.
            if (helpTopic != "")
            {
                helpProvider.SetHelpKeyword(ctrl, helpTopic);
            }
            else
            {
                helpProvider.SetHelpKeyword(ctrl, "608.htm");   //overwiev
            }
        }


        //--------------------------------------------
        protected override void OnClosed(EventArgs e)
        {
            // Disposes the provider once and clears it, so any SetHelpTopic call after closing
            // returns early.
            if (helpProvider != null)
            {
                helpProvider.Dispose();
                helpProvider = null;
            }

            base.OnClosed(e);            
        }

        #endregion
    }
}
