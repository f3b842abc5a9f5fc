/*
 * Exposes a single view type, "Controls", to a host application. GetViews advertises it, and
 * CreateView turns that exact name into a new DisplayControlManager. GetPreferences returns a
 * fresh preferences manager, and GetChannels collects signal ids from a layout. SetHost writes a
 * static field, so the most recently set host is shared by every plugin instance and is read
 * through the static Host property, which stays null until SetHost runs.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using qualelia.Client.DisplayControls.Properties;
using qualelia.Client.View;

namespace qualelia.Client.DisplayControls
{
    public class GraphManViewPlugin : IViewPlugin
    {
        /// <summary>
        /// The name given here must match the case label in CreateView, or the advertised view
        /// can't be created.
        /// </summary>
        private ViewInfo[] views = new ViewInfo[] { 
            new ViewInfo("Controls", Resources.RecorderControl_Description, Resources.controls_small, Resources.controls)
        };

		private static IViewHost host = null;

        public GraphManViewPlugin()
        {
		}

        public static IViewHost Host
        {
            get
            {
                return host;
            }
        }

        public void SetHost(IViewHost host)
        {
			// Assigns the static field, so calling SetHost on any instance replaces the host seen
			// by all of them.
			GraphManViewPlugin.host = host;
		}
		
        public ViewInfo[] GetViews()
        {
            return views;
        }

        public IView CreateView(string viewType)
        {
            switch (viewType)
            {
                // The string match is exact and case-sensitive. For example, "controls" falls
                // through to the default branch and throws.
                case ("Controls"):
                    {
                        return new DisplayControlManager();
                    }
                default:
                    {
                        throw new FormatException(Resources.ViewTypeUnknown);
                    }
            }
        }
        /// <summary>
        /// Appends the signal ids (Signal, MinimumSignal, MaximumSignal, WarningSignal,
        /// DangerSignal) of every Channel element at any depth. The list isn't cleared first, and
        /// duplicates are kept.
        /// </summary>
        public void GetChannels(XmlDocument layout, List<string> channels)
        {
            XmlNodeList nodes = layout.SelectNodes("descendant::Channel");
            foreach (XmlNode node in nodes)
                foreach (XmlAttribute attr in node.Attributes)
                    if (attr.Name.EndsWith("Signal"))
                        channels.Add(attr.Value);
        }
        public IViewPreferences GetPreferences()
        {
            return new ViewPreferencesManager();
        }
    }
}
