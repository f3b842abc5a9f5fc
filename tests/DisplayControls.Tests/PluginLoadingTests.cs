/*
 * Loads the client's view plugin manager by reflection from the qualeliaLab assembly. The test
 * copies this plugin under a View.*.dll name into the Plugins folder beside it, then requires that
 * the loaded plugins offer a "Controls" view.
 */
using System;
using System.IO;
using System.Reflection;
using qualelia.Client.DisplayControls;
using qualelia.Client.View;
using Xunit;

namespace DisplayControls.Tests
{
    public class PluginLoadingTests
    {
        [Fact]
        public void ClientPluginManagerFindsTheControlsView()
        {
            // the client scans Plugins\View.*.dll beside itself
            Type managerType = Type.GetType("qualelia.Client.View.ViewPluginManager, qualeliaLab", true);
            string plugins = Path.Combine(Path.GetDirectoryName(managerType.Assembly.Location), "Plugins");
            Directory.CreateDirectory(plugins);
            // The overwrite flag lets repeated runs replace the copy left by an earlier run.
            File.Copy(typeof(GraphManViewPlugin).Assembly.Location, Path.Combine(plugins, "View.DisplayControlsManager.dll"), true);

            // Instance is a static property, so it is read with a null target.
            object manager = managerType.GetProperty("Instance").GetValue(null, null);
            managerType.GetMethod("LoadPlugins").Invoke(manager, null);
            ViewInfo[] views = (ViewInfo[])managerType.GetMethod("GetViews").Invoke(manager, null);
            Assert.Contains(views, v => v.Type == "Controls");
        }
    }
}
