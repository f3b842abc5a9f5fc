/*
 * Builds the preferences tree for the view and connects it to help and persistence.
 * LoadPreferences creates two root tabs, one built with true and one with false, each with child
 * tabs for signals and axes (the second also has a trigger tab), and binds each tab to its
 * Preferences section. SavePreferences walks the whole tree, saving every node, and then writes to
 * the registry. Dispose frees the help provider and every node's control.
 */
using System.Collections.Generic;
using qualelia.Client.View;
using System.Windows.Forms;

namespace qualelia.Client.GraphMan
{
    class ViewPreferencesManager: IViewPreferences
    {
        /// <summary>
        /// Null when the host gives no help namespace; SetHelpTopic then does nothing.
        /// </summary>
        protected HelpProvider helpProvider;
        List<IViewPreferencesNode> nodes;

        public ViewPreferencesManager()
        {
            SetupHelp();
            nodes = new List<IViewPreferencesNode>();
        }

        #region IViewPreferences implementation

        public List<IViewPreferencesNode> Nodes
        {
            get { return nodes; }
        }

        public void LoadPreferences()
        {
            // Makes loading run once: later calls keep the existing tabs instead of adding a
            // second copy of each root.
            if (nodes.Count > 0) // preferences are already loaded
                return;
            LoadGraphManPreferences();
            LoadScopePreferences();
        }

        public void SavePreferences()
        {
            SavePreferences(nodes);
            // Runs only after every node has saved its datasource, so the registry write sees the
            // updated values.
            Preferences.SaveToRegistry();
        }

        public void Dispose()
        {
            if (helpProvider != null)
            {
                helpProvider.Dispose();
                helpProvider = null;
            }
            DisposeControls(nodes);
        }

        #endregion

        protected void SetupHelp()
        {
            string namespaceString = GraphManViewPlugin.Host.HelpNamespace;
            if (namespaceString == "")
                return;
            helpProvider = new HelpProvider();
            helpProvider.HelpNamespace = namespaceString;
        }

        protected void SetHelpTopic(Control ctrl, string helpTopic)
        {
            if (helpProvider == null)
                return;
            helpProvider.SetShowHelp(ctrl, true);
            helpProvider.SetHelpNavigator(ctrl, HelpNavigator.Topic);
            // An empty topic falls back to the keyword "608.htm".
            if (helpTopic != "")
            {
                helpProvider.SetHelpKeyword(ctrl, helpTopic);
            }
            else
            {
                helpProvider.SetHelpKeyword(ctrl, "608.htm");
            }
        }

        private void LoadGraphManPreferences()
        {
            // The flag separates this tree from the one LoadScopePreferences builds with false;
            // both use the same tab types.
            GraphManPropertiesTab graphManTab = new GraphManPropertiesTab(true);
            SetHelpTopic(graphManTab, "629.htm");
            nodes.Add(graphManTab);

            SignalPropertiesTab signalTab = new SignalPropertiesTab(true);
            SetHelpTopic(signalTab, "630.htm");
            graphManTab.Nodes.Add(signalTab);
            XAxisPropertiesTab timeAxisTab = new XAxisPropertiesTab(true);
            SetHelpTopic(timeAxisTab, "631.htm");
            graphManTab.Nodes.Add(timeAxisTab);
            YAxisPropertiesTab analogueAxisTab = new YAxisPropertiesTab(true, Properties.Resources.Recorder_YAxis);
            SetHelpTopic(analogueAxisTab, "632.htm");
            graphManTab.Nodes.Add(analogueAxisTab);

            // Datasources are loaded only after all tabs are attached and have help topics set.
            graphManTab.LoadDatasource(Preferences.GraphMan, true);
            signalTab.LoadDatasource(Preferences.Graph, true);
            timeAxisTab.LoadDatasource(Preferences.TimeAxis, true);
            analogueAxisTab.LoadDatasource(Preferences.YAxis, true);
        }

        private void LoadScopePreferences()
        {
            GraphManPropertiesTab graphManTab = new GraphManPropertiesTab(false);
            SetHelpTopic(graphManTab, "629.htm");
            nodes.Add(graphManTab);

            SignalPropertiesTab signalTab = new SignalPropertiesTab(false);
            SetHelpTopic(signalTab, "630.htm");
            graphManTab.Nodes.Add(signalTab);
            TriggerPropertiesTab triggerTab = new TriggerPropertiesTab();
            SetHelpTopic(triggerTab, "999.htm");
            graphManTab.Nodes.Add(triggerTab);
            XAxisPropertiesTab timeAxisTab = new XAxisPropertiesTab(false);
            SetHelpTopic(timeAxisTab, "631.htm");
            graphManTab.Nodes.Add(timeAxisTab);
            YAxisPropertiesTab analogueAxisTab = new YAxisPropertiesTab(false, Properties.Resources.Recorder_YAxis);
            SetHelpTopic(analogueAxisTab, "632.htm");
            graphManTab.Nodes.Add(analogueAxisTab);

            graphManTab.LoadDatasource(Preferences.Scope, true);
            signalTab.LoadDatasource(Preferences.ScopeGraph, true);
            triggerTab.LoadDatasource(Preferences.Trigger, true);
            timeAxisTab.LoadDatasource(Preferences.ScopeTimeAxis, true);
            analogueAxisTab.LoadDatasource(Preferences.ScopeYAxis, true);
        }

        private void SavePreferences(List<IViewPreferencesNode> nodes)
        {
            // The foreach casts each node to IViewPropertiesNode, so a node that does not
            // implement it throws InvalidCastException. Parents save before their children.
            foreach (IViewPropertiesNode node in nodes)
            {
                node.SaveDatasource(true);
                SavePreferences(node.Nodes);
            }
        }

        private void DisposeControls(List<IViewPreferencesNode> nodes)
        {
            // Guards against a node whose child list is null.
            if (nodes == null)
                return;
            foreach (IViewPreferencesNode node in nodes)
            {
                // Children are disposed before their parent's control, so the recursion works from
                // the leaves up.
                DisposeControls(node.Nodes);
                node.PreferencesControl.Dispose();
            }
        }
    }
}
