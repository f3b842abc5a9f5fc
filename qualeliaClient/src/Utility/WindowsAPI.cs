/*
 * Declares the user32 SetWindowPos call and a flags enum for moving or resizing a window by its
 * handle.
 */
using System;
using System.Runtime.InteropServices;

namespace qualelia.Utility
{
    public class WindowsAPI
    {
        /// <summary>
        /// The values combine with |; for example, SWP_NOSIZE | SWP_NOZORDER moves a window but
        /// keeps its size and stacking order.
        /// </summary>
        [Flags]
        public enum FLAGS : uint
        {
            SWP_NOSIZE = 0x0001,
            SWP_NOMOVE = 0x0002,
            SWP_NOZORDER = 0x0004,
            SWP_NOACTIVATE = 0x0010,
            SWP_DRAWFRAME = 0x0020
        }

        /// <summary>
        /// SetLastError lets a false result be explained through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, FLAGS flags);
    }
}
