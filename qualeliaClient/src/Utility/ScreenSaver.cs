/*
 * Wraps the user32 SystemParametersInfo call to read and set whether the screen saver is active.
 * The static constructor records the setting before any member runs. That lets
 * RestoreOriginalState put back the value from before the first SetState call.
 */
using System.Runtime.InteropServices;

namespace qualelia.Utility
{
    internal class ScreenSaver
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool SystemParametersInfo(
            int uAction,
            int uParam,
            ref int lpvParam,
            int flags);

        const int SPI_GETSCREENSAVERACTIVE = 16;
        const int SPI_SETSCREENSAVERACTIVE = 17;

        static bool origState = true;
        
        static ScreenSaver()
        {
            int flag = 0;
            // The return value is ignored. If the query fails, flag stays 0 and the original state
            // is recorded as inactive.
            SystemParametersInfo(SPI_GETSCREENSAVERACTIVE, 0, ref flag, 0);
            origState = (flag != 0);
        }

        internal static void SetState(bool state)
        {
            int flag = 0;
            // The new state travels in uParam as 1 or 0. The lpvParam variable is only a
            // placeholder for the ref argument.
            SystemParametersInfo(SPI_SETSCREENSAVERACTIVE, state ? 1 : 0, ref flag, 2);
        }

        internal static void RestoreOriginalState()
        {
            SetState(origState);
        }
    }
}
