/*
 * Supplies the GenuineChannels library with error texts from a resource set embedded in this
 * assembly, looked up by error id. The ResourceManager is held only through a WeakReference, so it
 * can be collected between calls and is rebuilt on the next Localize.
 */
namespace qualelia.Client
{
    using Belikov.GenuineChannels;
    using System;
    using System.Reflection;
    using System.Resources;

    public class GenuineExceptionLocalizer : IGenuineExceptionLocalizer
    {
        WeakReference weakRef;
        public GenuineExceptionLocalizer()
        {
            ResourceManager manager = CreateResourceManager();
            weakRef = new WeakReference(manager);
        }

        #region IGenuineExceptionLocalizer Members

        public string Localize(string errorId, params object[] messageParameters)
        {
            ResourceManager manager;
            if (weakRef.IsAlive)
                manager = (ResourceManager)weakRef.Target;
            else
            {
                manager = CreateResourceManager();
                weakRef = new WeakReference(manager);
            }

            // Returns the stored text as is; ResourceManager.GetString gives null for an unknown
            // id.
            return manager.GetString(errorId);
        }

        private ResourceManager CreateResourceManager()
        {
            return new ResourceManager("qualelia.Client.GenuineExceptions", Assembly.GetAssembly(typeof(GenuineExceptionLocalizer)));
        }

        #endregion
    }
}
