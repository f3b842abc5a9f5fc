using System.Reflection;

[assembly: AssemblyTitle("View.GraphMan")]
// The client's ViewPluginManager loads Plugins\View.*.dll and creates the plugin named here.
[assembly: qualelia.Client.View.ViewPluginClass(typeof(qualelia.Client.GraphMan.GraphManViewPlugin))]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("GraphMan.Tests")]
