/*
 * Declares the Win32 RECT and POINT layouts with explicit conversions from and to System.Drawing
 * types. It also declares the SetWindowPos flags and P/Invoke signatures to scroll a window, to
 * move or size it, and to read or write a window long such as the extended style.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace qualelia.Client.Win32
{
    /// <summary>
    /// The Win32 RECT (left, top, right, bottom).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct RECT
    {
        /// <summary>
        /// Sequential layout keeps the field order that user32 expects; Right and Bottom are edges,
        /// not width and height.
        /// </summary>
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public static explicit operator RECT(Rectangle r)
        {
            RECT rc;
            // Rectangle.Right is X + Width, e.g. X 10 and Width 5 give Right 15, and FromLTRB in
            // the reverse conversion gives back Width 5.
            rc.Left = r.Left; rc.Top = r.Top; rc.Right = r.Right; rc.Bottom = r.Bottom;
            return rc;
        }

        public static explicit operator Rectangle(RECT rc)
        {
            return Rectangle.FromLTRB(rc.Left, rc.Top, rc.Right, rc.Bottom);
        }
    }

    /// <summary>
    /// The Win32 POINT.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct POINT
    {
        public int x;
        public int y;

        public static explicit operator POINT(PointF p)
        {
            POINT pt;
            // The cast truncates toward zero: (2.7, -2.7) becomes (2, -2).
            pt.x = (int)p.X; pt.y = (int)p.Y;
            return pt;
        }
    }

    [Flags]
    internal enum SetWindowPosFlags
    {
        SWP_NOZORDER = 0x0004,
        SWP_NOACTIVATE = 0x0010,
        SWP_NOOWNERZORDER = 0x0200,
    }

    /// <summary>
    /// Wrappers around the user32 window functions.
    /// </summary>
    internal class User32
    {
        /// <summary>
        /// Index and flag for GetWindowLong and SetWindowLong; OR-ing WS_EX_TOOLWINDOW into the
        /// extended style read with GWL_EXSTYLE and writing it back sets the tool-window style.
        /// </summary>
        public const int GWL_EXSTYLE = -20;
        public const int WS_EX_TOOLWINDOW = 0x80;

        [DllImport("user32.dll")]
        public static extern RegionType ScrollWindowEx(IntPtr hWnd, int dx, int dy, ref RECT prcScroll, ref RECT prcClip, IntPtr hrgnUpdate, ref RECT prcUpdate, int flags);

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, SetWindowPosFlags flags);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int index);

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int index, int newLong);
    }
}
