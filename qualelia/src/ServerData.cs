using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using qualelia.Client.Data;

namespace qualelia
{
    /// <summary>
    /// A block of samples pushed by an IIoDataProvider: per requested signal one array of packed
    /// samples (RealData or BoolData bytes) for the time range.
    /// </summary>
    [Serializable]
    public class IoDataMessage
    {
        public int requestId;
        public Array[] data;
        public TimeRange timeRange;
    }

    /// <summary>
    /// A signal asked from an IIoDataProvider; the server clears valid for signals it can't
    /// deliver.
    /// </summary>
    [Serializable]
    public struct SignalRequest
    {
        public SignalId id;
        public bool valid;

        public SignalRequest(SignalId id)
        {
            this.id = id;
            this.valid = true;
        }
    }

    /// <summary>
    /// An analog sample repeated Count times (5 bytes packed). Invalid samples are NaN.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RealData
    {
        public byte Count;
        public float Value;

        public RealData(float val, byte count)
        {
            Count = count;
            Value = val;
        }

        /// <summary>
        /// 255 invalid samples.
        /// </summary>
        public static RealData InvalidData
        {
            get { return new RealData(float.NaN, 255); }
        }
    }

    /// <summary>
    /// A digital sample repeated Count times, packed in 2 bytes: bits 0..13 count, bit 14 valid,
    /// bit 15 value.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BoolData
    {
        public ushort data;

        public int Count
        {
            get { return data & 0x3FFF; }
            set { data = (ushort)((data & 0xC000) | (value & 0x3FFF)); }
        }

        public float Value
        {
            get
            {
                if ((data & 0x4000) == 0)
                    return float.NaN;
                return (data & 0x8000) != 0 ? 1.0F : 0.0F;
            }
            set
            {
                if (float.IsNaN(value))
                    data &= 0x3FFF;
                else
                    data = value != 0 ? (ushort)(data | 0xC000) : (ushort)((data & 0x3FFF) | 0x4000);
            }
        }

        /// <summary>
        /// 16383 invalid samples.
        /// </summary>
        public static BoolData InvalidData
        {
            get
            {
                BoolData d = new BoolData();
                d.data = 0x3FFF;
                return d;
            }
        }
    }

    /// <summary>
    /// A user of the PDA server with his rights.
    /// </summary>
    [Serializable]
    public class qualeliaPdaUser
    {
        public static readonly qualeliaPdaUser Admin = new qualeliaPdaUser("admin", PdaServerRightsFlag.MaximumServerRights, PdaClientRightsFlag.All);

        public string UserName;
        public PdaServerRightsFlag ServerRights;
        public PdaClientRightsFlag ClientRights;

        public qualeliaPdaUser(string userName, PdaServerRightsFlag serverRights, PdaClientRightsFlag clientRights)
        {
            UserName = userName;
            ServerRights = serverRights;
            ClientRights = clientRights;
        }
    }

    /// <summary>
    /// An entry of the server's event log.
    /// </summary>
    [Serializable]
    public class qualeliaEvent
    {
        private string source;
        private string description;
        private qualeliaMessageType type;
        private DateTime time;

        public qualeliaEvent(string source, string description, qualeliaMessageType type)
        {
            this.source = source;
            this.description = description;
            this.type = type;
            this.time = DateTime.Now;
        }

        public DateTime Time
        {
            get { return time; }
        }

        public qualeliaMessageType Type
        {
            get { return type; }
        }

        public string Source
        {
            get { return source; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }
    }

    /// <summary>
    /// A list of qualeliaEvent.
    /// </summary>
    [Serializable]
    public class qualeliaEventCollection : CollectionBase
    {
        public qualeliaEvent this[int index]
        {
            get { return (qualeliaEvent)List[index]; }
        }

        public virtual int Add(qualeliaEvent item)
        {
            return List.Add(item);
        }

        public void AddRange(qualeliaEventCollection items)
        {
            foreach (qualeliaEvent item in items)
                Add(item);
        }

        public void Remove(qualeliaEvent item)
        {
            List.Remove(item);
        }

        public new virtual void Clear()
        {
            base.Clear();
        }
    }

    [Serializable]
    public class MessageLoggedEventArgs : EventArgs
    {
        public qualeliaEvent msg;

        public MessageLoggedEventArgs(qualeliaEvent msg)
        {
            this.msg = msg;
        }
    }

    // Data the server hands out and the client only passes on.
    [Serializable] public class ClientInfo { }
    [Serializable] public class LicenseInfo { }
    [Serializable] public class PdaServerVersionInfo { }
    [Serializable] public class ValidationMessage { }
    [Serializable] public class ServerFileInfo { }
    [Serializable] public class FileSystemEntry { }
    [Serializable] public class ProfibusInfo { }
    [Serializable] public class CSDCRequestInfo { }
    [Serializable] public class CHPCiRequestInfo { }
    [Serializable] public class OPCItemData { }
    [Serializable] public class OPCItemInfo { }
    [Serializable] public class OPCItemProperties { }
    [Serializable] public class DiagnoseRequest { }

    /// <summary>
    /// The server refused the user name or password.
    /// </summary>
    [Serializable]
    public class QualeliaLoginException : ApplicationException
    {
        public QualeliaLoginException(string message) : base(message) { }
        protected QualeliaLoginException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// The server does not accept the client's version; Version is the client version it needs.
    /// </summary>
    [Serializable]
    public class QualeliaIncompatibleVersionException : ApplicationException
    {
        private int version;

        public QualeliaIncompatibleVersionException(string message, int version)
            : base(message)
        {
            this.version = version;
        }

        protected QualeliaIncompatibleVersionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            version = info.GetInt32("Version");
        }

        public int Version
        {
            get { return version; }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Version", version);
        }
    }

    /// <summary>
    /// The logged on user lacks the rights for a server operation.
    /// </summary>
    [Serializable]
    public class ServerAccessException : ApplicationException
    {
        public ServerAccessException(string message) : base(message) { }
        protected ServerAccessException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
