/*
 * Finds view plugin assemblies in a Plugins folder beside the running assembly, creates each
 * plugin type named by an assembly-level ViewPluginClassAttribute, and maps every view type a
 * plugin reports to that plugin. A single shared instance, built by the static constructor, holds
 * the loaded plugins, the collected ViewInfo array and the host handed to every plugin.
 * LoadPlugins has to run before GetViews, CreateView, GetPreferences or GetAllChannels return
 * anything useful; until then they see empty collections. SetViewPlugin swaps the host on all
 * loaded plugins, and OnIoConfigChanged relays configuration changes to subscribers such as the
 * channel tree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using IAXProperties;
using qualelia.Client.Data;
using qualelia.Utility;
using qualelia.Logging;
using qualelia.IoConfiguration;


namespace qualelia.Client.View
{
    class ViewPluginManager
    {
        #region member variables
        /// <summary>
        /// Created once by the static constructor, so it already exists the first time Instance is
        /// read.
        /// </summary>
        static ViewPluginManager instance;
        /// <summary>
        /// Read by other classes, for example the channel tree reads the client configuration
        /// through it; nothing in this class assigns it, so it stays null until set from outside.
        /// </summary>
        public Mainfrm frm = null;
        /// <summary>
        /// Replaced as a whole at the end of LoadPlugins, so an array a caller got earlier from
        /// GetViews keeps the earlier list.
        /// </summary>
        private ViewInfo[] viewInfos;
        /// <summary>
        /// Maps each view type name to the plugin that reported it; the first plugin to report a
        /// name keeps it and later duplicates are only logged.
        /// </summary>
        private Dictionary<string, IViewPlugin> viewPluginsDictionary;
        /// <summary>
        /// Every plugin instance created, in load order, including plugins whose views were all
        /// rejected as duplicates.
        /// </summary>
        private List<IViewPlugin> viewPluginsList;
        /// <summary>
        /// Given to each plugin through SetHost; starts as a qualeliaPdaViewHost built with null
        /// and is replaced by SetViewPlugin.
        /// </summary>
        private IViewHost viewHost;
        #endregion

        #region constructor
        static ViewPluginManager()
        {
            instance = new ViewPluginManager();
        }

        public static ViewPluginManager Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Private so the static instance is the only one; the empty collections let queries made
        /// before LoadPlugins return nothing instead of throwing.
        /// </summary>
        private ViewPluginManager()
        {
            viewInfos = new ViewInfo[0];
            viewPluginsDictionary = new Dictionary<string, IViewPlugin>();
            viewPluginsList = new List<IViewPlugin>();
            viewHost = new qualeliaPdaViewHost(null);
        }
        #endregion
            

        #region public functions
        /// <summary>
        /// Rebuilds all plugin state from scratch and publishes the new view list only at the end.
        /// A failure inside one assembly is logged at debug level and the scan moves on to the next
        /// file; an error outside the file loop is logged and whatever was collected up to then is
        /// still published.
        /// </summary>
        public void LoadPlugins()
        {
            qualeliaLogger.Log(Logging.Level.Debug, "Loading view plugins");
            viewPluginsDictionary.Clear();
            viewPluginsList.Clear();
            List<ViewInfo> tempInfos = new List<ViewInfo>();
            try
            {
                //load all plugins that exists
                string sPluginDir = Path.Combine(
                    Path.GetDirectoryName(GetType().Assembly.Location), 
                    "Plugins");
                if (!Directory.Exists(sPluginDir))
                    Directory.CreateDirectory(sPluginDir);

                // Registered before any plugin is loaded so that assemblies a plugin references by
                // name can be found in the Plugins folder through OnAssemblyResolve.
                AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(OnAssemblyResolve);
                // Only files matching View.*.dll, such as View.Trend.dll, are scanned for plugins;
                // other DLLs in the folder are loaded only when the resolve handler asks for them.
                foreach(string sFile in Directory.GetFiles(sPluginDir, "View.*.dll"))
                {
                    //search dir for dlls
                    //foreach file check if it contains one or more ViewPluginClassAttributes
                    try
                    {
                        Assembly assembly = Assembly.LoadFrom(sFile);
                        object[] attributes = assembly.GetCustomAttributes(typeof(ViewPluginClassAttribute), false);
                        if (attributes != null)
                        {
                            foreach (ViewPluginClassAttribute attr in attributes)
                            {
                                // The named type must implement IViewPlugin and have a public
                                // parameterless constructor; otherwise the exception skips the
                                // rest of this assembly's attributes and is caught below.
                                IViewPlugin plugin = (IViewPlugin)Activator.CreateInstance(attr.PluginType);
                                // The host is set before GetViews, so a plugin can already use it
                                // while describing its views.
                                plugin.SetHost(viewHost);
                                viewPluginsList.Add(plugin);
                                ViewInfo[] infos = plugin.GetViews();
                                foreach (ViewInfo info in infos)
                                {
                                    // If View.A.dll and View.B.dll both report type "Trend",
                                    // whichever file GetFiles lists first keeps it; the other
                                    // plugin stays loaded but its "Trend" is never reachable
                                    // through CreateView.
                                    if (viewPluginsDictionary.ContainsKey(info.Type))
                                    {
                                        qualeliaLogger.LogFormat(Level.Exception,
                                            "Duplicate viewtype {0} detected in assembly {1}. " +                                            
                                            "All views over all plugins must have unique names!!",
                                            info.Type, sFile);
                                    }
                                    else
                                    {
                                        viewPluginsDictionary.Add(info.Type, plugin);
                                        tempInfos.Add(info);
                                        qualeliaLogger.DebugFormat("Successfully loaded view {0} from assembly {1}",
                                            info.Type, sFile);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                         qualeliaLogger.DebugFormat("Error loading assembly {0} : {1}",
                           sFile, ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                qualeliaLogger.Log(Level.Exception, String.Format("Error loading plugins : {0}", ex.Message));
            }
            viewInfos = tempInfos.ToArray();
        }

        /// <summary>
        /// Turns the requested display name into a file path: the text before the first comma plus
        /// ".dll", so "Foo.Bar, Culture=neutral" becomes Plugins\Foo.Bar.dll. Returning null tells
        /// the runtime this handler cannot supply the assembly.
        /// </summary>
        Assembly OnAssemblyResolve(Object sender, ResolveEventArgs args)
        {
            string sPluginDir = Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "Plugins");
            string assemblyName = args.Name;
            string[] nameparts = assemblyName.Split(new char[] { ',' });
            string fileName = nameparts[0];
            fileName += ".dll";
            string filePath = Path.Combine(sPluginDir, fileName);
            if (File.Exists(filePath))
            {
                return Assembly.LoadFrom(filePath);
            }
            return null;
        }

        public ViewInfo[] GetViews()
        {            
            return viewInfos;
        }
        
        /// <summary>
        /// Hands creation to the plugin that registered viewType; an unknown name throws with a
        /// localized message instead of returning null.
        /// </summary>
        public IView CreateView(string viewType)
        {
            IViewPlugin plugin;
            if (!viewPluginsDictionary.TryGetValue(viewType, out plugin))
            {
                throw new Exception(Localizer.Format("UnknownViewType", viewType));
            }
            return plugin.CreateView(viewType);
        }

        /// <summary>
        /// Only plugins whose GetPreferences returns non-null contribute, so the list can be
        /// shorter than the plugin count.
        /// </summary>
        public List<IViewPreferences> GetPreferences()
        {
            List<IViewPreferences> ret = new List<IViewPreferences>();
            foreach(IViewPlugin plugin in viewPluginsList)
            {
                IViewPreferences pref = plugin.GetPreferences();
                if (pref != null)
                    ret.Add(pref);
            }
            return ret;
        }
        
        public IViewHost ViewHost
        {
            get
            {
                return viewHost;
            }
        }

        /// <summary>
        /// Plugins loaded so far get the new host at once; storing it also makes a later
        /// LoadPlugins pass it to newly created plugins.
        /// </summary>
        public void SetViewPlugin(IViewHost host)
        {
            foreach (IViewPlugin plugin in viewPluginsList)
                plugin.SetHost(host);
            viewHost = host;
        }

        //retrieves a total list of channels connected to the views right now
        public void GetAllChannels(XmlDocument layout, List<string> channels)
        {
            // Each plugin appends to the caller's list, which may already hold entries, and
            // duplicates across plugins are kept. Empty entries are then removed walking backwards
            // so RemoveAt does not shift indices still to be visited.
            foreach (IViewPlugin plugin in viewPluginsList)
                plugin.GetChannels(layout, channels);
            //remove all empty ones
            for (int i = channels.Count-1; i >= 0; --i)
                if (String.IsNullOrEmpty(channels[i]))
                    channels.RemoveAt(i);
        }

        public event IoConfigChangedHandler IoConfigChanged;

        /// <summary>
        /// Does nothing when no one subscribed; otherwise every handler runs synchronously on the
        /// caller's thread.
        /// </summary>
        public void OnIoConfigChanged(string source, string initiator, CIoConfig newConfig)
        {
            if (IoConfigChanged != null)
                IoConfigChanged(source, initiator, newConfig);
        }
        #endregion
    }
}
