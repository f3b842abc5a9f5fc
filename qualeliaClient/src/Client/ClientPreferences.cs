/*
 * Exposes one preferences tab, built from the client configuration, as the view's preferences node
 * list; saving goes to that tab and disposing clears its slot.
 */
namespace qualelia.Client
{
    using qualelia.Client.View;
    using System.Collections.Generic;

    public class ClientPreferences : IViewPreferences
    {
        List<IViewPreferencesNode> nodes;
        public ClientPreferences(ClientConfiguration config)
        {
            nodes = new List<IViewPreferencesNode>();
            nodes.Add(new PreferencesPropertiesTab(config));
        }

        public List<IViewPreferencesNode> Nodes
        {
            get { return nodes; }
        }

        public void LoadPreferences()
        {
        }

        /// <summary>
        /// Relies on nodes[0] being the tab the constructor added, so it must not run after Dispose
        /// has nulled that slot.
        /// </summary>
        public void SavePreferences()
        {
            ((PreferencesPropertiesTab)nodes[0]).Save();
        }

        public void Dispose()
        {
            //pass this call on to all your nodes
            nodes[0] = null;
        }
    }
}
