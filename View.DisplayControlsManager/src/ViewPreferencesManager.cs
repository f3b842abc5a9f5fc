/*
 * Builds, saves and disposes a tree of preference nodes for display controls. LoadPreferences
 * fills the node list once. The root tab is bound to Preferences.DisplayManager. Child tabs are
 * found by reflecting over control types, and each gets its data from a static Preferences
 * property of matching type or from Preferences.CustomPreferences. SavePreferences walks the tree
 * depth-first, calling SaveDatasource on each node, then writes to the registry. Help topics go
 * through one shared HelpProvider, which exists only when the host supplies a help namespace.
 */
using System;
using System.Collections.Generic;
using qualelia.Client.View;
using System.Windows.Forms;
using System.Reflection;

namespace qualelia.Client.DisplayControls
{
    class ViewPreferencesManager : IViewPreferences
    {
        protected HelpProvider helpProvider;
        List<IViewPreferencesNode> nodes;

        public ViewPreferencesManager()
        {
            SetupHelp();
            nodes = new List<IViewPreferencesNode>();
        }

        #region IViewPreferences Member

        public List<IViewPreferencesNode> Nodes
        {
            get { return nodes; }
        }

        public void LoadPreferences()
        {
            if (nodes.Count > 0)    //als er al Nodes zitten dan moet this niet meer uitgevoerd worden.
                return;
            LoadDisplayManPreferences();
        }

        public void SavePreferences()
        {
            SavePreferences(nodes);
            // Runs only after every node in the tree has written its data back into Preferences.
            Preferences.SaveToRegistry();
        }

        public void Dispose()
        {
            if (helpProvider != null)
            {
                helpProvider.Dispose();
                // Nulling the provider makes a second Dispose call skip this block.
                helpProvider = null;
            }
            // Disposes the controls of the child nodes before their parent's control.
            DisposeControls(nodes);
        }

        #endregion

        protected void SetupHelp()
        {
            string helpNamespace = GraphManViewPlugin.Host.HelpNamespace;
            // With no namespace, helpProvider stays null, and SetHelpTopic then returns without
            // doing anything.
            if ((helpNamespace == null) || (helpNamespace.Length == 0))
                return;

            helpProvider = new HelpProvider();
            helpProvider.HelpNamespace = helpNamespace;
        }

        protected void SetHelpTopic(Control ctrl, string helpTopic)
        {
            if (helpProvider == null)
                return;

            helpProvider.SetShowHelp(ctrl, true);
            helpProvider.SetHelpNavigator(ctrl, HelpNavigator.Topic);

            // A null or empty topic falls back to the default keyword "608.htm".
            if ((helpTopic != null) && (helpTopic.Length > 0))
                helpProvider.SetHelpKeyword(ctrl, helpTopic);
            else
                helpProvider.SetHelpKeyword(ctrl, "608.htm");
        }

        #region PreferencesLoader

        void LoadDisplayManPreferences()
        {
            DisplayControlManagerPropertiesTab displaymanTab = new DisplayControlManagerPropertiesTab();
            SetHelpTopic(displaymanTab, "629.htm");
            // The root is added before its data loads; child tabs are attached under its Nodes,
            // not under the top-level list.
            nodes.Add(displaymanTab);
            displaymanTab.LoadDatasource(Preferences.DisplayManager, true);

            // Scans this assembly and, if one is loaded, the control assembly; the merged array
            // lists control types first.
            Type[] tabTypes = Assembly.GetExecutingAssembly().GetTypes();
            Type[] controlTypes = null;
            if (ControlGenerator.controlAssembly != null)
            {
                controlTypes = ControlGenerator.controlAssembly.GetTypes();
                Type[] tmp = new Type[controlTypes.Length + tabTypes.Length];
                controlTypes.CopyTo(tmp, 0);
                tabTypes.CopyTo(tmp, controlTypes.Length);
                tabTypes = tmp;
            }
            MemberInfo[] CustomProperties = typeof(Preferences).GetMembers();
            foreach (Type t in tabTypes)
            {
                // Tests the type's direct base class, so a type qualifies only when its immediate
                // parent is BaseControl or derives from it.
                if (typeof(BaseControl).IsAssignableFrom(t.BaseType))
                {
                    DisplayControlPropertiesTab tab = null;

                    Type tabType = typeof(DisplayControlPropertiesTab);
                    // The tab type can be overridden per control by ControlPropertiesTabAttribute.
                    // A tab is always created, but it is dropped when no data source is found.
                    object[] tmp1 = t.GetCustomAttributes(typeof(ControlPropertiesTabAttribute), false);
                    if (tmp1.Length == 1)
                        tabType = ((ControlPropertiesTabAttribute)tmp1[0]).PropertiesTabType;
                    tab = (DisplayControlPropertiesTab)Activator.CreateInstance(tabType);

                    //serialize by ControlPropertiesTypeAttribute
                    tmp1 = t.GetCustomAttributes(typeof(ControlPropertiesTypeAttribute), false);
                    if (tmp1.Length == 1)
                    {
                        Type tmpType = ((ControlPropertiesTypeAttribute)tmp1[0]).PropertiesType;
                        // Takes the first public Preferences property whose declared type equals
                        // PropertiesType. The break stops the search, so a later property of the
                        // same type is never used.
                        for (int i = 0; i < CustomProperties.Length; i++)
                        {
                            if (CustomProperties[i].MemberType == MemberTypes.Property && 
                                tmpType == typeof(Preferences).GetProperty(CustomProperties[i].Name).PropertyType)
                            {
                                PropertyInfo p = typeof(Preferences).GetProperty(CustomProperties[i].Name);
                                // Null target because the value is read as a static property of
                                // Preferences.
                                object o = p.GetValue(null, null); 

                                tab.LoadDatasource(o, true);
                                displaymanTab.Nodes.Add(tab);
                                break;
                            }
                        }
                    }   
                    //serialize by control name (backwards compatibility/eg xyplot)
                    else if (t.BaseType == typeof(BaseControlLoadable) && Preferences.CustomPreferences.ContainsKey(t.Name))
                    {
                        // Reached only when the control's direct base is BaseControlLoadable and
                        // CustomPreferences holds a key equal to the type's simple name.
                        tab.LoadDatasource(Preferences.CustomPreferences[t.Name], true);
                        displaymanTab.Nodes.Add(tab);
                    }
                }
            }
        }
        #endregion

        #region Save

        void SavePreferences(List<IViewPreferencesNode> nodes)
        {
            // Each node is used as IViewPropertiesNode. The recursion into node.Nodes saves child
            // data after the parent's.
            foreach (IViewPropertiesNode node in nodes)
            {
                node.SaveDatasource(true);
                SavePreferences(node.Nodes);
            }
        }

        #endregion

        #region Dispose

        void DisposeControls(List<IViewPreferencesNode> nodes)
        {
            // Guards leaf nodes whose Nodes list may be null, which ends the recursion.
            if (nodes == null)
                return;

            foreach (IViewPreferencesNode node in nodes)
            {
                DisposeControls(node.Nodes);
                node.PreferencesControl.Dispose();
            }
        }

        #endregion
    }
}
