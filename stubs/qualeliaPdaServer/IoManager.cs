// Stand-in for the PDA server's IO side: the IO manager of a session, the IO configuration
// (a generator and a process module with analog and digital signals, a group), the data
// provider that pushes samples computed from the time, and plainly answered diagnostics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting;
using System.Threading;
using qualelia.Client.Data;
using qualelia.IoConfiguration;

namespace qualelia.PdaServer
{
    /// <summary>
    /// The signals of the stand-in and the values they take at a time (in seconds).
    /// </summary>
    public static class DefaultConfig
    {
        /// <summary>1 ms and 10 ms in ticks; every data block is a whole number of 10 ms.</summary>
        public const int Fast = 10000, Slow = 100000;

        private static readonly Dictionary<SignalId, Func<double, double>> waves = new Dictionary<SignalId, Func<double, double>>();

        private static CSignal Signal(int module, int nr, bool digital, string name, string unit, int timebase, string comment, Func<double, double> wave)
        {
            SignalId id = new SignalId(module, nr, digital);
            waves[id] = wave;
            return new CSignal(id, name, unit, digital, timebase, wave != null, false, comment, "");
        }

        public static CIoConfig Create()
        {
            CSignal sine = Signal(0, 0, false, "Sine", "V", Fast, "10 V sine, 2 s period", t => 10 * Math.Sin(Math.PI * t));
            CSignal ramp = Signal(0, 1, false, "Ramp", "%", Slow, "0..100 % in 5 s", t => (t % 5) * 20);
            CSignal square = Signal(0, 2, false, "Square", "V", Slow, "+/-5 V, 1 s period", t => (t % 1) < 0.5 ? 5 : -5);
            CSignal clock = Signal(0, 0, true, "Clock_1Hz", "", Slow, "1 Hz clock", t => (t % 1) < 0.5 ? 1 : 0);
            CSignal fastClock = Signal(0, 1, true, "Clock_5Hz", "", Fast, "5 Hz clock", t => (t % 0.2) < 0.1 ? 1 : 0);
            CSignal temp = Signal(1, 0, false, "Temperature", "°C", Slow, "Oven temperature", t => 60 + 5 * Math.Sin(t / 10));
            CSignal pressure = Signal(1, 1, false, "Pressure", "bar", Slow, "Line pressure", t => 2 + 0.5 * Math.Cos(t / 3));
            CSignal spare = Signal(1, 2, false, "Spare", "", Slow, "Not wired", null);
            SignalId flowId = new SignalId(1, 3, false);
            waves[flowId] = t => 12.5;
            CSignal flow = new CSignal(flowId, "Flow", "l/min", false, Slow, true, true, "Disabled for maintenance", "");
            CSignal pump = Signal(1, 0, true, "Pump_on", "", Slow, "Pump running", t => (t % 20) < 15 ? 1 : 0);
            CSignal valve = Signal(1, 1, true, "Valve_open", "", Slow, "Inlet valve", t => (t % 7) < 2 ? 1 : 0);

            CModule generator = new CModule("Generator", 0, 0, (int)SignalTreeImages.Module, new CSignal[] { sine, ramp, square }, new CSignal[] { clock, fastClock });
            CModule process = new CModule("Process", 1, 0, (int)SignalTreeImages.Module, new CSignal[] { temp, pressure, spare, flow }, new CSignal[] { pump, valve });
            CGroup overview = new CGroup("Overview", true, new CSignal[] { sine, temp, pump });

            CGlobalTechnostringConfig techno = new CGlobalTechnostringConfig();
            CTechnostringConfig coil = new CTechnostringConfig("Coil");
            coil.Sections.Add(new CTechnostringConfig.CTechnostringSection("CoilId"));
            techno.Technostrings.Add(coil);
            return new CIoConfig(new CModule[] { generator, process }, new CGroup[] { overview }, techno);
        }

        public static double Value(SignalId id, long ticks)
        {
            Func<double, double> wave;
            return waves.TryGetValue(id, out wave) && wave != null ? wave(ticks / 1e7) : double.NaN;
        }
    }

    /// <summary>
    /// An IO configuration as the server hands it out for editing; it stays on the server.
    /// </summary>
    public class AcqIoConfig : MarshalByRefObject, IAcqIoConfig
    {
        public readonly CIoConfig Config;

        public AcqIoConfig(CIoConfig config)
        {
            Config = config;
        }

        public void Dummy() { }
    }

    /// <summary>
    /// The IO manager of one session.
    /// </summary>
    public class IoManager : MarshalByRefObject, IIoManager
    {
        private readonly PdaServer server;
        private readonly PdaServerManager session;
        private readonly Dictionary<IIoManagerEventHandler, int> handlers = PdaServer.Handlers<IIoManagerEventHandler>();
        private IoDataProvider dataProvider;
        private DiagnoseProvider diagnoseProvider;

        public IoManager(PdaServer server, PdaServerManager session)
        {
            this.server = server;
            this.session = session;
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        internal void Notify(IoManagerEventFlag flag, Action<IIoManagerEventHandler> call)
        {
            PdaServer.Fire(handlers, (int)flag, call);
        }

        internal void Close()
        {
            lock (handlers)
                handlers.Clear();
            DeleteIoDataProvider();
            DeleteDiagnoseProvider();
            RemotingServices.Disconnect(this);
        }

        public CIoConfig IoConfiguration { get { return server.Config; } }

        public IAcqIoConfig GetAcqIoConfig() { return new AcqIoConfig(server.Config); }

        /// <summary>
        /// A configuration is valid when it has modules and no signal id twice.
        /// </summary>
        public bool ValidateIOConfiguration(ref IAcqIoConfig newConfig, bool bLoading, IValidateCallback callback)
        {
            AcqIoConfig acq = newConfig as AcqIoConfig;
            if (acq == null || acq.Config.Modules.Length == 0)
                return false;
            HashSet<SignalId> ids = new HashSet<SignalId>();
            foreach (CModule m in acq.Config.Modules)
                foreach (CSignal s in m.Signals)
                    if (!ids.Add(s.Id))
                        return false;
            return true;
        }

        public bool SetNewIOConfiguration(ref IAcqIoConfig newConfig, IValidateCallback callback)
        {
            if (!ValidateIOConfiguration(ref newConfig, false, callback))
                return false;
            server.SetConfig(((AcqIoConfig)newConfig).Config, session.ClientName);
            return true;
        }

        /// <summary>The "detected" hardware is the stand-in's own modules.</summary>
        public IAcqIoConfig AutoDetectIOConfiguration() { return new AcqIoConfig(DefaultConfig.Create()); }

        public void AutoDetectOnInterface(ref IAcqIoConfig config, int itfId) { }

        public IIoDataProvider CreateIoDataProvider(TimeSpan updateTime)
        {
            DeleteIoDataProvider();
            dataProvider = new IoDataProvider(server, updateTime);
            return dataProvider;
        }

        public void DeleteIoDataProvider()
        {
            if (dataProvider != null)
                dataProvider.Close();
            dataProvider = null;
        }

        public IDiagnoseProvider CreateDiagnoseProvider()
        {
            if (diagnoseProvider == null)
                diagnoseProvider = new DiagnoseProvider(server);
            return diagnoseProvider;
        }

        public void DeleteDiagnoseProvider() { diagnoseProvider = null; }

        public IOPCDiagnoseProvider CreateOPCDiagnoseProvider() { return new OPCDiagnoseProvider(); }
        public void DeleteOPCDiagnoseProvider() { }

        public CGlobalTechnostringConfig TechnostringConfiguration { get { return server.Config.TechnoConfig; } }
        public CTechnostringStatus GetTechnostringStatus(int id) { return new CTechnostringStatus(); }
        public ITechnostringDiagnoseProvider CreateTechnostringDiagnoseProvider() { return new TechnostringDiagnoseProvider(); }
        public void DeleteTechnostringDiagnoseProvider() { }

        public void Advise(IIoManagerEventHandler eventHandler, IoManagerEventFlag flag)
        {
            PdaServer.Advise(handlers, eventHandler, (int)flag, true);
        }

        public void Unadvise(IIoManagerEventHandler eventHandler, IoManagerEventFlag flag)
        {
            PdaServer.Advise(handlers, eventHandler, (int)flag, false);
        }
    }

    /// <summary>
    /// Pushes, every update time while the server runs, one block per request: for each channel
    /// the samples of the elapsed whole 10 ms as RealData (5 bytes) or BoolData (2 bytes) records.
    /// Each change of the channel list gives a new request id.
    /// </summary>
    public class IoDataProvider : MarshalByRefObject, IIoDataProvider
    {
        private readonly PdaServer server;
        private readonly TimeSpan updateTime;
        private readonly List<IIoDataEventHandler> handlers = new List<IIoDataEventHandler>();
        private readonly List<CSignal> channels = new List<CSignal>();
        private readonly Timer timer;
        private int requestId;
        private long lastEnd;
        private int busy;

        public IoDataProvider(PdaServer server, TimeSpan updateTime)
        {
            this.server = server;
            this.updateTime = updateTime > TimeSpan.Zero ? updateTime : TimeSpan.FromMilliseconds(200);
            timer = new Timer(Push, null, this.updateTime, this.updateTime);
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        internal void Close()
        {
            timer.Dispose();
            lock (handlers)
                handlers.Clear();
            RemotingServices.Disconnect(this);
        }

        public TimeSpan UpdateTime { get { return updateTime; } }

        public int AddChannels(ref SignalRequest[] requests)
        {
            lock (channels)
            {
                for (int i = 0; i < requests.Length; i++)
                {
                    CSignal signal = server.Config.Search(requests[i].id);
                    requests[i].valid = signal != null && signal.Valid && !signal.TempDisabled;
                    if (requests[i].valid && !channels.Contains(signal))
                        channels.Add(signal);
                }
                return ++requestId;
            }
        }

        public int RemoveChannels(SignalRequest[] requests)
        {
            lock (channels)
            {
                foreach (SignalRequest r in requests)
                    channels.RemoveAll(s => s.Id == r.id);
                return ++requestId;
            }
        }

        public void Clear()
        {
            lock (channels)
            {
                channels.Clear();
                ++requestId;
            }
        }

        public void Advise(IIoDataEventHandler eventHandler)
        {
            lock (handlers)
                handlers.Add(eventHandler);
        }

        public void Unadvise(IIoDataEventHandler eventHandler)
        {
            lock (handlers)
                handlers.RemoveAll(h => ReferenceEquals(h, eventHandler));
        }

        private void Push(object state)
        {
            if (Interlocked.Exchange(ref busy, 1) == 1)
                return;
            try
            {
                long end = DateTime.Now.Ticks / DefaultConfig.Slow * DefaultConfig.Slow;
                if (!server.Running)
                {
                    lastEnd = 0; // a restart leaves a gap
                    return;
                }
                if (lastEnd == 0)
                    lastEnd = end;
                if (lastEnd >= end)
                    return;
                IoDataMessage msg = new IoDataMessage();
                msg.timeRange = new TimeRange(lastEnd, end);
                lock (channels)
                {
                    msg.requestId = requestId;
                    msg.data = new Array[channels.Count];
                    for (int i = 0; i < channels.Count; i++)
                        msg.data[i] = Samples(channels[i], lastEnd, end);
                }
                lastEnd = end;
                IIoDataEventHandler[] targets;
                lock (handlers)
                    targets = handlers.ToArray();
                foreach (IIoDataEventHandler h in targets)
                {
                    try
                    {
                        h.OnNewIoData(server.Name, msg);
                    }
                    catch (Exception)
                    {
                        Unadvise(h);
                    }
                }
            }
            finally
            {
                busy = 0;
            }
        }

        /// <summary>Equal neighbouring samples share one record.</summary>
        private static byte[] Samples(CSignal signal, long begin, long end)
        {
            MemoryStream ms = new MemoryStream();
            int max = signal.Digital ? 0x3FFF : 255;
            float value = float.NaN;
            int count = 0;
            for (long t = begin; t < end; t += signal.Timebase)
            {
                float v = (float)DefaultConfig.Value(signal.Id, t);
                if (count > 0 && (v != value || count == max))
                {
                    Write(ms, signal.Digital, value, count);
                    count = 0;
                }
                value = v;
                count++;
            }
            if (count > 0)
                Write(ms, signal.Digital, value, count);
            return ms.ToArray();
        }

        private static void Write(MemoryStream ms, bool digital, float value, int count)
        {
            if (digital)
            {
                BoolData d = new BoolData();
                d.Count = count;
                d.Value = value;
                ms.Write(BitConverter.GetBytes(d.data), 0, 2);
            }
            else
            {
                ms.WriteByte((byte)count);
                ms.Write(BitConverter.GetBytes(value), 0, 4);
            }
        }
    }

    /// <summary>
    /// Diagnostics of the acquisition cards: a memory block per card that reads back what was
    /// written; requests and commands are taken and logged.
    /// </summary>
    public class DiagnoseProvider : MarshalByRefObject, IDiagnoseProvider3
    {
        private readonly PdaServer server;
        private readonly Dictionary<int, byte[]> memory = new Dictionary<int, byte[]>();
        private readonly List<IDiagnoseEventHandler> handlers = new List<IDiagnoseEventHandler>();
        private int requestId;

        public DiagnoseProvider(PdaServer server)
        {
            this.server = server;
            UpdateTime = 1000;
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        private byte[] Card(int id)
        {
            lock (memory)
            {
                byte[] m;
                if (!memory.TryGetValue(id, out m))
                    memory[id] = m = new byte[0x10000];
                return m;
            }
        }

        public byte[] ReadMemory(int id, int offset, int size)
        {
            byte[] data = new byte[size];
            Array.Copy(Card(id), offset, data, 0, size);
            return data;
        }

        public void WriteMemory(int id, int offset, byte[] data) { Array.Copy(data, 0, Card(id), offset, data.Length); }
        public qualelia.Driver.PciInfo GetPciInfo(int id) { return new qualelia.Driver.PciInfo(); }
        public string GetLastDriverError() { return ""; }
        public void ResetProcessor(int id) { server.Log("Diagnose", "Processor " + id + " reset", qualeliaMessageType.Info); }
        public int UpdateTime { get; set; }
        public void ClearRequests() { Interlocked.Increment(ref requestId); }

        public int SetRequests(DiagnoseRequest[] requests, int updateTime)
        {
            UpdateTime = updateTime;
            return Interlocked.Increment(ref requestId);
        }

        public void Advise(IDiagnoseEventHandler eventHandler) { lock (handlers) handlers.Add(eventHandler); }
        public void Unadvise(IDiagnoseEventHandler eventHandler) { lock (handlers) handlers.RemoveAll(h => ReferenceEquals(h, eventHandler)); }

        public bool DoCommand(DiagCommandType command, object commandArgs)
        {
            server.Log("Diagnose", "Command " + command, qualeliaMessageType.Info);
            return true;
        }

        public object DoCommandEx(DiagCommandType command, object commandArgs)
        {
            DoCommand(command, commandArgs);
            return null;
        }
    }

    /// <summary>No OPC servers are installed beside the stand-in.</summary>
    public class OPCDiagnoseProvider : MarshalByRefObject, IOPCDiagnoseProvider
    {
        public string[] BrowseOPCServers(string computerName, UserAccount userAccount) { return new string[0]; }

        public IOPCServerProxy Connect(string opcServerName, string computerName, UserAccount userAccount)
        {
            throw new ApplicationException("No OPC server " + opcServerName + " on " + computerName);
        }
    }

    public class TechnostringDiagnoseProvider : MarshalByRefObject, ITechnostringDiagnoseProvider
    {
        private int lastId;
        public int CreateDiagTechnostring(CTechnostringInterfaceConfig itfConfig) { return Interlocked.Increment(ref lastId); }
        public void DeleteDiagTechnostring(int id) { }
        public void KickWatchdog() { }
    }
}
