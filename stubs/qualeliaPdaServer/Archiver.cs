// Stand-in for the PDA server's archiver: keeps its configuration, runs with the acquisition
// and tells its clients about starts, stops and configuration changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting;
using qualelia.Server.Archiver;

namespace qualelia.PdaServer
{
    public class Archiver : MarshalByRefObject, IArchiver
    {
        private readonly PdaServer server;
        private readonly Dictionary<IArchiverEventHandler, int> handlers = PdaServer.Handlers<IArchiverEventHandler>();
        private ArchiverConfiguration config;

        public Archiver(PdaServer server)
        {
            this.server = server;
            config = new ArchiverConfiguration(false, server.Config);
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        internal void Notify(ArchiverEventFlag flag, Action<IArchiverEventHandler> call)
        {
            PdaServer.Fire(handlers, (int)flag, call);
        }

        /// <summary>Drops the handler of a closed session (its client's callback object).</summary>
        internal void RemoveHandlersOf(PdaServerManager session)
        {
            IArchiverEventHandler h = session.KeepAlive as IArchiverEventHandler;
            if (h != null)
                lock (handlers)
                    handlers.Remove(h);
        }

        public ArchiverConfiguration ArchiverConfig { get { return config; } }

        public bool SetNewArchiverConfiguration(ref ArchiverConfiguration newConfig, IValidateCallback callback)
        {
            if (!ValidateArchiverConfiguration(ref newConfig, callback))
                return false;
            config = newConfig;
            server.Log("Archiver", "New archiver configuration", qualeliaMessageType.Info);
            Notify(ArchiverEventFlag.ConfigChanged, h => h.OnArchiverConfigChanged(server.Name, "client"));
            return true;
        }

        public bool ValidateArchiverConfiguration(ref ArchiverConfiguration newConfig, IValidateCallback callback)
        {
            return newConfig != null && newConfig.Profiles.Count > 0;
        }

        public void ManualTrigger(int levelIndex, bool bStart)
        {
            server.Log("Archiver", "Manual trigger " + (bStart ? "start" : "stop") + " on level " + levelIndex, qualeliaMessageType.Info);
        }

        public bool TestPath(string path, string username, string password, bool bCreatePath, out string errorMsg)
        {
            errorMsg = "";
            try
            {
                if (!Directory.Exists(path) && bCreatePath)
                    Directory.CreateDirectory(path);
                if (Directory.Exists(path))
                    return true;
                errorMsg = "The path " + path + " does not exist.";
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
            }
            return false;
        }

        public ArchStatus ArchiverStatus
        {
            get
            {
                ArchStatus status = new ArchStatus();
                status.Running = server.Running;
                return status;
            }
        }

        public void Advise(IArchiverEventHandler eventHandler, ArchiverEventFlag flag)
        {
            PdaServer.Advise(handlers, eventHandler, (int)flag, true);
        }

        public void Unadvise(IArchiverEventHandler eventHandler, ArchiverEventFlag flag)
        {
            PdaServer.Advise(handlers, eventHandler, (int)flag, false);
        }
    }
}
