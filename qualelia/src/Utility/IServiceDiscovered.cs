/*
 * Declares a discovered-host callback plus registry change and share type flags; Special needs
 * unchecked because 0x80000000 overflows int.
 */
using System;

namespace qualelia.Utility
{
    public interface IServiceDiscovered
    {
        void ServiceDiscovered(ServiceLocator.HostResponse host);
    }

    [Flags]
    public enum RegChangeNotifyFilter
    {
        Key = 1,
        Attribute = 2,
        Value = 4,
        Security = 8
    }

    [Flags]
    public enum ShareType
    {
        Disk,
        Printer,
        Device,
        IPC,
        Special = unchecked((int)0x80000000),
    }
}
