/*
 * Hosts the ActiveX control in an ordinary WinForms window and exercises its COM interface from
 * the console. Main first picks the folder that holds the client assemblies. It then registers a
 * resolve handler that loads missing assemblies from that folder, so the handler and the shared
 * folder field must be in place before Run is called. Run creates the control, adds it to a host
 * form and sets its properties. It prints what the control reports back, and it shows the window
 * only when "-show" is among the arguments.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using qualelia.Client;

namespace ActiveXExample
{
    /// <summary>
    /// Does a COM container's part for the qualeliaLab ActiveX control: creates it, sites it in a
    /// host window and sets and reads its properties through IAXProperties.
    /// Arguments: [client folder] [-show]
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Written once by Main and read by the resolve handler each time the runtime misses an
        /// assembly.
        /// </summary>
        static string clientDir;

        /// <summary>
        /// Windows Forms and ActiveX hosting need a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            string exeDir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            // A first argument counts as the folder only if it does not start with "-". With just
            // "-show", the default path four levels above the exe folder is taken. GetFullPath
            // folds the ".." segments into an absolute path.
            clientDir = Path.GetFullPath(args.Length > 0 && !args[0].StartsWith("-") ? args[0]
                : Path.Combine(exeDir, "../../../../qualeliaClient/bin/Debug"));
            // The control's types are only named in Run, so their assembly is first requested
            // after this handler is registered.
            AppDomain.CurrentDomain.AssemblyResolve += delegate(object sender, ResolveEventArgs e)
            {
                // The full display name, with its version and culture, is cut down to its simple
                // name, so any version found in the folder is accepted.
                string name = new AssemblyName(e.Name).Name;
                // ".dll" is tried before ".exe", and the first file that exists is loaded.
                foreach (string ext in new string[] { ".dll", ".exe" })
                {
                    string file = Path.Combine(clientDir, name + ext);
                    if (File.Exists(file))
                        return Assembly.LoadFrom(file);
                }
                // Returning null leaves the load failure to the runtime as if there were no
                // handler.
                return null;
            };
            // "-show" may stand at any position, and Run's result becomes the process exit code.
            return Run(Array.IndexOf(args, "-show") >= 0);
        }

        static int Run(bool show)
        {
            Form host = new Form();
            host.Text = "ActiveX container";
            host.Size = new System.Drawing.Size(900, 600);

            // The cast on the next line needs the control class to derive from Control. Otherwise
            // it throws InvalidCastException before anything is shown.
            IAXProperties ax = new qualelia.Client.ActiveX();
            Control control = (Control)ax;
            host.Controls.Add(control);
            control.Location = new System.Drawing.Point(0, 0);

            // These properties are set before CreateGraph, and the graph is created from the
            // DefaultMode value just assigned.
            ax.AutoConnect = false;
            ax.ShowIconPreferences = false;
            ax.ShowIconLoad = false;
            ax.ConnectionString = "127.0.0.1:9170";
            ax.DefaultMode = "TrendGraph";
            ax.LayoutLock = true;
            ax.CreateGraph(ax.DefaultMode);
            // Playback is switched on only once a graph exists.
            ax.GraphSetPlay(true);
            // The size goes through the interface's Width and Height, not through the Control
            // members.
            ax.Width = 800;
            ax.Height = 500;

            // Each value is read back through the interface, so the output shows what the control
            // kept and not what was assigned.
            Console.WriteLine("ConnectionString = {0}", ax.ConnectionString);
            Console.WriteLine("Connected        = {0}", ax.Connected);
            Console.WriteLine("DefaultMode      = {0}", ax.DefaultMode);
            Console.WriteLine("LayoutLock       = {0}", ax.LayoutLock);
            Console.WriteLine("ShowSignalTree   = {0}", ax.ShowSignalTree);
            Console.WriteLine("ShowIconLoad     = {0}", ax.ShowIconLoad);
            Console.WriteLine("ShowGraphToolBars= {0}", ax.ShowGraphToolBars);
            Console.WriteLine("GraphGetPlay     = {0}", ax.GraphGetPlay());
            Console.WriteLine("Size             = {0}x{1}", ax.Width, ax.Height);
            // These two are changed after printing, so the console shows the earlier values. The
            // change is only visible when the window is run.
            ax.LayoutLock = false;
            ax.ShowGraphToolBars = true;

            if (show)
                Application.Run(host);
            // Disposing the form also disposes the control it contains, whether or not the message
            // loop ran.
            host.Dispose();
            return 0;
        }
    }
}
