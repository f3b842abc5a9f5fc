using System.Runtime.InteropServices;
using System;
using System.Drawing;

namespace qualelia.Client.Win32
{
    /// <summary>
    /// Wrappers around native windows api. Used for drawing xorpen lines. 
    /// </summary>
    internal class Gdi32
    {
        /// <summary>
        /// The "null" brush. Used with Gdi32.GetStockObject.
        /// </summary>
        public const int NULL_BRUSH = 5;

        /// <summary>
        /// Draw mode: pixel = screen-pixel XOR pen.
        /// </summary>
        public const int R2_XORPEN = 7;

        /// <summary>
        /// A black pen.
        /// </summary>
        public const int BLACK_PEN = 0x00;

        /// <summary>
        /// A solid pen style. 
        /// </summary>
        public const int PS_SOLID = 0;

        /// <summary>
        /// A dashed pen style.
        /// </summary>
        public const int PS_DASH = 1;

        /// <summary>
        /// A dotted pen style.
        /// </summary>
        public const int PS_DOT = 2;

        /// <summary>
        /// A dash-dot pen style.
        /// </summary>
        public const int PS_DASHDOT = 3;

        /// <summary>
        /// A dash-dot-dot pen style.
        /// </summary>
        public const int PS_DASHDOTDOT = 4;

        /// <summary>
        /// Changes the pen an brush.
        /// See http://msdn.microsoft.com/library/en-us/gdi/10_s_30yj.asp
        /// </summary>
        /// <param name="hdc">C-style HDC of the affected window.</param>
        /// <param name="hObject">The GdiObject to change (eg. a pen or brush).</param>
        /// <returns>The returned value is the old selected pen/brush. You must reselect back
        /// that value when you're done drawing!</returns>
        [DllImport("gdi32")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObject);

        /// <summary>
        /// Frees memory allocated for various GdiObjects. This will not work for stock pens or brushes.
        /// </summary>
        /// <param name="hObject">The object to free.</param>
        /// <returns>Whether or not the function succeeded.</returns>
        [DllImport("gdi32")]
        public static extern int DeleteObject(IntPtr hObject);

        /// <summary>
        /// Retrieves data for additional info about an HRGN. It's used here to retrieve the
        /// bounding rectangle of an HRGN.
        /// 
        /// Note: The HRGN is a handle to a region already allocated by whatever function created
        /// it and it's regardless of this method. We don't care about it besides retrieving it's
        /// bounding rect.
        /// 
        /// See http://msdn.microsoft.com/library/en-us/gdi/rgns_9431.asp
        /// </summary>
        /// <param name="hRgn">The region to query for information.</param>
        /// <param name="dwCount">The maximum number of bytes that can be stored in the buffer 
        /// pointed to by lpRgnData.
        /// Specify zero to retrieve the required number of bytes to receive the entire
        /// structure. This value can be specified as NULL to retrieve the number of 
        /// bytes required to receive the entire buffer.</param>
        /// <param name="lpRgnData">A pointer to a buffer that receives a RGNDATA structure (or RECT). If this
        /// parameter is NULL, the function will return the number of bytes required to hold the
        /// structure.</param>
        /// <returns>If lpRgnData is NULL and the function succeeds, its return value is the required
        /// number of bytes.
        /// 
        /// If lpRgnData is not NULL and the function succeeds, the return value is always 1.
        /// </returns>
        [DllImport("gdi32")]
        public static extern int GetRegionData(IntPtr hRgn, int dwCount, IntPtr lpRgnData);

        /// <summary>
        /// Draws a line consisting of several points accorded by the lppt POINT array.
        /// </summary>
        /// <param name="hdc">C-Style Handle to the DC being drawn on.</param>
        /// <param name="lppt">An array of POINTs that resemble the edges of the graph.</param>
        /// <param name="cPoints">Number of POINTs in the lppt array. The lppt array can contain more points, but
        /// only the first N will be drawn, where N is specified by this parameter.</param>
        /// <returns>Whether or not the method was successful.</returns>
        [DllImport("gdi32")]
        public static extern bool Polyline(IntPtr hdc, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)]POINT[] lppt, int cPoints);

        /// <summary>
        /// Creates a pen for use with Gdi32.SelectObject.
        /// </summary>
        /// <param name="fnPenStyle">Line style, any of Gdi32.PS_SOLID, Gdi32.PS_DASH, etc.</param>
        /// <param name="nWidth">Width of the line drawn with the pen.</param>
        /// <param name="crColor">Color of the pen, use NativeColor.ColorToWin32 to create one from
        /// a .NET color.</param>
        /// <returns>HPEN</returns>
        [DllImport("gdi32")]
        public static extern IntPtr CreatePen(int fnPenStyle, int nWidth, int crColor);

        /// <summary>
        /// Sets the XOR drawing mode in a Gdi C-style DC. All drawing done after calling this method
        /// is XORed wit what's already drawn on the selected DC. That's how Visual studio, SAP and others
        /// draw those nice xorpen lines or rectangles and allow you to have something, switch the selection to
        /// something else, double click something while keeping the mouse button pressed, pick up an rectangle canvas
        /// in our case and move it around while keeping it's old location as a subtle highlight. The rectangle stays
        /// but it's like it's drawn in a "lighter" pen color.
        /// </summary>
        /// <param name="hdc">C-Style DC in which you wish to change the drawing style.</param>
        /// <param name="enDrawMode">XOR or any other ROP, we use Gdi32.R2_XORPEN here, but other settings are possible
        /// if you're looking for other nice effects.</param>
        /// <returns>If the function succeeds, the return value is the previous drawing mode</returns>
        [DllImport("gdi32")]
        public static extern int SetROP2(IntPtr hdc, int enDrawMode);

        /// <summary>
        /// Draws a rectangle using the GDI pen and brush for a C-style DC.
        /// </summary>
        /// <param name="hdc">C-Style DC to draw on</param>
        /// <param name="X1">LEFT location of rectangle</param>
        /// <param name="Y1">TOP location of rectangle</param>
        /// <param name="X2">RIGHT location of rectangle</param>
        /// <param name="Y2">BOTTOM location of rectangle</param>
        [DllImport("gdi32")]
        public static extern void Rectangle(IntPtr hdc, int X1, int Y1, int X2, int Y2);

        /// <summary>
        /// Returns a "stock" GDI object. These are standardized throughout the Windows OS.
        /// This method is normally used to retrieve a "null" brush setting. Be sure to not call
        /// Gdi32.DeleteObject on any values returned by this method or weird things will happen to
        /// your user interface.
        /// </summary>
        /// <param name="brStyle">One of the standardized stock objects, we currently use Gdi32.NULL_BRUSH. Consult
        /// http://msdn.microsoft.com/library/en-us/gdi/gdi32bit_1htn.asp for a complete list of standard
        /// .../stock recognized by Gdi32.GetStockObject</param>
        /// <returns>
        /// Returns a handle to a stock object. Stock objects are single instances and should not be
        /// cleared with Gdi32.DeleteObject.
        /// </returns>
        [DllImport("gdi32")]
        public static extern IntPtr GetStockObject(int brStyle);

        /// <summary>
        /// Sets a single pixel in a DC. Slow compared to normal pixel drawing approaches.
        /// </summary>
        /// <param name="hdc">C-style HDC</param>
        /// <param name="x">X coord of the pixel to set</param>
        /// <param name="y">Y coord of the pixel to set</param>
        /// <param name="color">Color of the pixel to set.</param>
        /// <returns>Color of the pixel set.</returns>
        [DllImport("gdi32.dll")]
        public static extern uint SetPixel(IntPtr hdc, int x, int y, uint color);
	}
}
