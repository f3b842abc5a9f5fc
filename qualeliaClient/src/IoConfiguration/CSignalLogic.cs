/*
 * Represents a logic signal as a CSignal built with a new default SignalId, an empty string and
 * zero for the base arguments, and keeps the logic-side signal name in its own public field.
 */
using System;
using qualelia.Client;
using qualelia;
using qualelia.Utility;

using qualelia.qualeliaLogic;

namespace qualelia.IoConfiguration
{
    internal class CSignalLogic : CSignal
    {
        public string SignalName = string.Empty;

        internal CSignalLogic(String name, string signalName, bool digital, bool valid, bool tempDisabled, string comment1, string comment2)
            : base(new SignalId(), name, "", digital, 0, valid, tempDisabled, comment1, comment2)
        {
            SignalName = signalName;
        }
    }
}
