using System;
using System.Runtime.InteropServices;

namespace qualelia.Utility {
    /// <summary>
    ///  Used to avoid running programs when the user is idle.
    /// </summary>
    public class IdleTimer {
        [StructLayout(LayoutKind.Sequential)]
        struct LASTINPUTINFO {
            [MarshalAs(UnmanagedType.U4)]
            public int cbSize;
            [MarshalAs(UnmanagedType.U4)]
            public int dwTime;
            public static readonly int SizeOf = Marshal.SizeOf(typeof(LASTINPUTINFO));
        }

        [DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(out LASTINPUTINFO plii);

        // Outside Windows user32 has no GetLastInputInfo: the last key or mouse message this
        // program received stands in for it, seen by a message filter set up on the first call.
        static int lastInputTick;
        class InputFilter : System.Windows.Forms.IMessageFilter {
            public bool PreFilterMessage(ref System.Windows.Forms.Message m) {
                if ((m.Msg >= 0x100 && m.Msg <= 0x109) || (m.Msg >= 0x200 && m.Msg <= 0x20E))
                    lastInputTick = System.Environment.TickCount;
                return false;
            }
        }
        /// <summary>
        /// Returns how many seconds your system was idle.
        /// </summary>
        public static int GetIdleSeconds() {
            int idleTime = 0;
            LASTINPUTINFO lastInputInfo = new LASTINPUTINFO();
            // GetLastInputInfo requires cbSize to be set to the struct size before the call.
            lastInputInfo.cbSize = LASTINPUTINFO.SizeOf;
            lastInputInfo.dwTime = 0;

            int envTicks = System.Environment.TickCount;
            if (System.Environment.OSVersion.Platform != PlatformID.Win32NT) {
                if (lastInputTick == 0) {
                    lastInputTick = envTicks;
                    System.Windows.Forms.Application.AddMessageFilter(new InputFilter());
                }
                return (envTicks - lastInputTick) / 1000;
            }

            if (GetLastInputInfo(out lastInputInfo)) {
                int lastInputTick = lastInputInfo.dwTime;
                // Both values are milliseconds since startup in an int, so the difference stays
                // correct after TickCount wraps. If the call fails, zero is returned.
                idleTime = envTicks - lastInputTick;
            }
            // Integer division truncates, so 1999 ms reads as 1 second.
            return idleTime / 1000;
        }
    }
}
