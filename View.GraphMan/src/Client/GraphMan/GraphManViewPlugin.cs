/*
 * Provides the trend graph and oscilloscope views to a host: it describes both with text and
 * icons, creates the matching manager by type name, and lists the channel ids a saved layout uses.
 * The host passed to SetHost is kept statically so other classes, such as the legend's drag image
 * code, can reach it through Host, which is null until SetHost runs.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using qualelia.Client.View;
using qualelia.Client.GraphMan.Interfaces;

namespace qualelia.Client.GraphMan
{
    public class GraphManViewPlugin : IViewPlugin
    {
        private ViewInfo[] views;

        public GraphManViewPlugin()
        {
            views = new ViewInfo[]{
                new ViewInfo("TrendGraph", Properties.Resources.Recorder_Description, Properties.Resources.trending_small, Properties.Resources.trending),
                new ViewInfo("Oscilloscope", Properties.Resources.RecorderScope_Description, Properties.Resources.scope_small, Properties.Resources.scope)
            };
        }

        public static IViewHost Host
        {
            get
            {
                return host;
            }
        }


        #region IViewPlugin Members

        private static IViewHost host;
        /// <summary>
        /// Stored in a static field, so every instance shares the last host set.
        /// </summary>
        public void SetHost(IViewHost host)
        {
            GraphManViewPlugin.host = host;
        }

        public ViewInfo[] GetViews()
        {
            return views;
        }

        /// <summary>
        /// Type names must match the ones in GetViews; any other name throws.
        /// </summary>
        public View.IView CreateView(string viewType)
        {
            switch(viewType)
            {
                case "TrendGraph":
                    return new GraphManager();
                case "Oscilloscope":
                    return new ScopeManager();
                default:
                    throw new Exception("Unknow viewtype!!");
            }
        }

        public void GetChannels(XmlDocument layout, List<string> channels)
        {
            // Collects the Id of every Channel element at any depth; elements without Id are
            // skipped, duplicates are kept, and the list is appended to, not cleared.
            XmlNodeList channelsNode = layout.SelectNodes("descendant::Channel");
            foreach (XmlNode channel in channelsNode)
            {
                XmlAttribute index = channel.Attributes["Id"];
                if (index == null)
                    continue;

                channels.Add(index.Value);
            }
        }
        public IViewPreferences GetPreferences()
        {
            return new ViewPreferencesManager();
        }

        #endregion
    }
}
