using System.Reflection;

[assembly: AssemblyTitle("View.DisplayControlsManager")]
// The client's ViewPluginManager loads Plugins\View.*.dll and creates the plugin named here.
[assembly: qualelia.Client.View.ViewPluginClass(typeof(qualelia.Client.DisplayControls.GraphManViewPlugin))]
