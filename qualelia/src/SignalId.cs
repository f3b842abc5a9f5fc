using System;
using System.Globalization;

namespace qualelia
{
    /// <summary>
    /// Identifies a signal by module number, signal number and kind. The value packs the module
    /// in the upper 32 bits, the digital flag in bit 31 and the signal number in bits 0..30, so
    /// any ulong (also the special ids near ulong.MaxValue) is a valid id. The text form is
    /// "module:signal" for analog and "module.signal" for digital signals, e.g. "3:12", "3.12".
    /// </summary>
    [Serializable]
    public struct SignalId : IComparable
    {
        private const ulong DigitalFlag = 0x80000000UL;
        private ulong id;

        public SignalId(ulong id)
        {
            this.id = id;
        }

        public SignalId(int module, int signal, bool digital)
        {
            id = ((ulong)(uint)module << 32) | ((uint)signal & 0x7FFFFFFFUL) | (digital ? DigitalFlag : 0UL);
        }

        public uint ModuleNr
        {
            get { return (uint)(id >> 32); }
        }

        public uint SignalNr
        {
            get { return (uint)(id & 0x7FFFFFFFUL); }
        }

        public bool Digital
        {
            get { return (id & DigitalFlag) != 0; }
        }

        public ulong Id
        {
            get { return id; }
        }

        public string IdString
        {
            get { return String.Format(CultureInfo.InvariantCulture, Digital ? "{0}.{1}" : "{0}:{1}", ModuleNr, SignalNr); }
        }

        public override string ToString()
        {
            return IdString;
        }

        /// <summary>
        /// Parses the text form; throws FormatException for any other text.
        /// </summary>
        public static SignalId Parse(string s)
        {
            bool ok;
            SignalId result = Parse(s, out ok);
            if (!ok)
                throw new FormatException("Invalid signal id: " + s);
            return result;
        }

        public static SignalId Parse(string s, out bool ok)
        {
            ok = false;
            if (s == null)
                return new SignalId();
            s = s.Trim();
            int sep = s.IndexOfAny(new char[] { ':', '.' });
            uint module, signal;
            if (sep <= 0
                || !UInt32.TryParse(s.Substring(0, sep), NumberStyles.None, CultureInfo.InvariantCulture, out module)
                || !UInt32.TryParse(s.Substring(sep + 1), NumberStyles.None, CultureInfo.InvariantCulture, out signal)
                || signal > 0x7FFFFFFF)
                return new SignalId();
            ok = true;
            return new SignalId((int)module, (int)signal, s[sep] == '.');
        }

        /// <summary>
        /// Like Parse(s, out ok), but a digital id is only accepted when digital is true.
        /// </summary>
        public static SignalId Parse(string s, out bool ok, bool digital)
        {
            SignalId result = Parse(s, out ok);
            if (ok && result.Digital && !digital)
                ok = false;
            return result;
        }

        public int CompareTo(object obj)
        {
            return id.CompareTo(((SignalId)obj).id);
        }

        public override bool Equals(object obj)
        {
            return obj is SignalId && ((SignalId)obj).id == id;
        }

        public override int GetHashCode()
        {
            return id.GetHashCode();
        }

        public static bool operator ==(SignalId a, SignalId b)
        {
            return a.id == b.id;
        }

        public static bool operator !=(SignalId a, SignalId b)
        {
            return a.id != b.id;
        }
    }
}
