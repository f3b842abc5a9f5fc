using System.Xml;
using System.Collections.Generic;

namespace qualelia.Client.View
{
    public interface IViewPlugin
    {
        /// <summary>
        /// Called before other members so the plugin can reach the data provider and images.
        /// </summary>
        void SetHost(IViewHost host);

        /// <summary>
        /// Describe the supported views.
        /// </summary>
        ViewInfo[] GetViews();

        /// <summary>
        /// Create a new view.
        /// </summary>
        IView CreateView(string viewType);

        /// <summary>
        /// Lists the channel ids used by a saved layout without creating the views.
        /// </summary>
        void GetChannels(XmlDocument layout, List<string> channels);

        IViewPreferences GetPreferences();
    }
}
