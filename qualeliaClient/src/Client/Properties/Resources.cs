/*
 * Gives access to the client assembly's embedded resource table: one ResourceManager is created
 * lazily and reused, and each bitmap property looks up its image by name on every read.
 */
namespace qualelia.Client.Properties
{
    using System;
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The client's bitmaps (resource qualelia.Client.Properties.Resources).
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Stays null until ResourceManager is first read.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("qualelia.Client.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap splash
        {
            // A missing name gives null from GetObject, and the cast passes that null through to
            // the caller.
            get { return (Bitmap)ResourceManager.GetObject("splash"); }
        }

        internal static Bitmap searchtree
        {
            get { return (Bitmap)ResourceManager.GetObject("searchtree"); }
        }

        internal static Bitmap Toolbars24
        {
            get { return (Bitmap)ResourceManager.GetObject("Toolbars24"); }
        }
    }
}
