using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Drawing;

/// <summary>
/// this class uses Win32 interop to draw a dragimage;
/// since the underlying method we're using is itself a drag-n-drop enabled 
/// method, it's slightly different than how you might expect a draggable
/// image to work; in order to use this method, you need to get a DragEnter
/// for each pass
/// </summary>
///
namespace qualelia.Utility
{ 
    using DWORD = System.UInt32;
    using IntPtr = System.IntPtr;
    using HWND = System.IntPtr;
    using HHOOK = System.UInt32;
    using System.Runtime.CompilerServices;
    /// <summary>
    /// Constructing an instance starts the drag; Dispose or the finalizer ends it. The image moves
    /// only through DragMove, which the mouse hook calls on every mouse event.
    /// </summary>
    public class DragImage : IDisposable
    {
        #region Constants
        private const int WH_MOUSE_LL = 14;
        private const int WH_KEYBOARD_LL = 13;
        private const int WH_MOUSE = 7;
        private const int WH_KEYBOARD = 2;
        private const int WM_MOUSEMOVE = 0x200;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_RBUTTONDOWN = 0x204;
        private const int WM_MBUTTONDOWN = 0x207;
        private const int WM_LBUTTONUP = 0x202;
        private const int WM_RBUTTONUP = 0x205;
        private const int WM_MBUTTONUP = 0x208;
        private const int WM_LBUTTONDBLCLK = 0x203;
        private const int WM_RBUTTONDBLCLK = 0x206;
        private const int WM_MBUTTONDBLCLK = 0x209;
        private const int WM_MOUSEWHEEL = 0x020A;
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_SYSKEYUP = 0x105;
        private const byte VK_SHIFT = 0x10;
        private const byte VK_CAPITAL = 0x14;
        private const byte VK_NUMLOCK = 0x90;
        #endregion
        
        #region Classes
        [StructLayout(LayoutKind.Sequential)]
        private class POINT
        {
            public int x;
            public int y;
        }
        
        [StructLayout(LayoutKind.Sequential)]
        private class MouseHookStruct
        {
            public POINT pt;
            public int hwnd;
            public int wHitTestCode;
            public int dwExtraInfo;
        }
        
        [StructLayout(LayoutKind.Sequential)]
        private class MouseLLHookStruct
        {
            public POINT pt;
            public int mouseData;
            public int flags;
            public int time;
            public int dwExtraInfo;
        }

        [StructLayout(LayoutKind.Sequential)]
        private class KeyboardHookStruct
        {
            public int vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public int dwExtraInfo;
        }
        #endregion

        #region Native Methods
        [DllImport("comctl32")]
        private static extern int ImageList_BeginDrag(
            IntPtr himlTrack,
            int iTrack,
            int dxHotspot,
            int dyHotspot);

        [DllImport("comctl32")]
        private static extern void ImageList_EndDrag();

        [DllImport("comctl32")]
        private static extern int ImageList_DragEnter(
            IntPtr hwndLock,
            int X,
            int Y);

        [DllImport("comctl32")]
        private static extern int ImageList_DragLeave(
            IntPtr hwndLock);

        [DllImport("comctl32")]
        private static extern int ImageList_DragMove(
            int X,
            int Y);
        #endregion

        #region Resources

        private ImageList dragList;
        private Point hotspot;
        private bool inDrag;
        private bool startDrag;
        private int hMouseHook;
        private delegate int HookProc(int nCode, int wParam, IntPtr lParam);
        /// <summary>
        /// Kept in a field so the delegate stays reachable while native code holds the callback. If
        /// it were collected, the hook would call into freed memory.
        /// </summary>
        private static HookProc MouseHookProcedure;
        #endregion

        #region Windows API Hooks
        [DllImport("user32.dll", CharSet=CharSet.Auto,  SetLastError=true, CallingConvention=CallingConvention.StdCall)]
        private static extern int SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);

        [DllImport("user32.dll", CharSet=CharSet.Auto,  SetLastError=true, CallingConvention=CallingConvention.StdCall)]
        private static extern int UnhookWindowsHookEx(int idHook);

        [DllImport("user32.dll", CharSet=CharSet.Auto, CallingConvention=CallingConvention.StdCall)]
        private static extern int CallNextHookEx(int idHook, int nCode, int wParam, IntPtr lParam);
        
        [DllImport("user32")]
        private static extern int ToAscii(    
                int uVirtKey,         // virtual-key code
                int uScanCode,        // scan code
                byte[]  lpbKeyState,  // key-state array
                byte[] lpwTransKey,   // buffer for translated key
                int fuState);         // active-menu flag

        [DllImport("user32")]
        private static extern int GetKeyboardState(byte[] pbKeyState);
        
        [DllImport("user32.dll", CharSet=CharSet.Auto, CallingConvention=CallingConvention.StdCall)]
        private static extern short GetKeyState(int vKey);
        #endregion

        #region Constructors
        public DragImage(
            Bitmap bmp, 
            Color transparentColor) :
            this(bmp, transparentColor, new Point(0, 0))
        {}

        public DragImage(Bitmap bmp, Color transparentColor, Point hotSpot)
        {
            hotspot = hotSpot;

            dragList = new ImageList();
            // Sizing the list to the bitmap keeps the image from being scaled.
            dragList.ImageSize = bmp.Size;
            dragList.TransparentColor = transparentColor;
            dragList.Images.Add(bmp);

            StartDrag();
        }
        ~DragImage()
        {
            //ensure we won't leak memory
            Dispose(false);
        }
        #endregion

        #region IDisposable implementation
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both Dispose and the finalizer end up here, and both only end the drag.
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            // release resources
            CompleteDrag();
        }
        #endregion

        #region Instance Methods
        private void StartDrag()
        {
            int b = 0;

            //just in case we somehow lost track of whether
            //or not we're dragging, let's play it safe
            //and end any current drag operation before
            //we slap another.
            CompleteDrag();

            // this will actually start the drag operation
            // internally, this will establish a mouse hook
            // so that drag operation can continue even if
            // the mouse leave's the app's window during
            // a drag operation
            try
            {
                b = ImageList_BeginDrag(dragList.Handle, 0, hotspot.X, hotspot.Y);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                // no comctl32 here (e.g. Mono): the drag goes on without the image
            }

            //see if we were successful in our attempt to start a drag operation
            if (b != 0)
            {
                inDrag = true;
                startDrag = true;
                //grab mouse moves so that we can slide the
                //image around - remember, ImageList_DragEnter
                //needs to be called at least once for a given
                //draw operation before it will work
                this.InstallMouseHook();
            }
        }

        /// <summary>
        /// The image is hidden with DragLeave before EndDrag, then the hook is removed. The inDrag
        /// guard makes repeat calls do nothing.
        /// </summary>
        private void CompleteDrag()
        {
            if (inDrag)
            {
                ImageList_DragLeave(IntPtr.Zero);
                ImageList_EndDrag();
                UninstallMouseHook(false);
                inDrag = false;
            }
        }

        /// <summary>
        /// The first call after a start must go through DragEnter before DragMove has any effect.
        /// IntPtr.Zero is passed as the lock window, so the cursor's screen coordinates are used as
        /// they are.
        /// </summary>
        public void DragMove()
        {
            IntPtr hWnd = IntPtr.Zero;
            Point p = new Point();
            
            if (inDrag == true)
            {
                // Display the image while dragging using the ImageList methods
                p = Cursor.Position;

                if (startDrag == true)
                {
                    ImageList_DragEnter(IntPtr.Zero, p.X, p.Y);
                    startDrag = false;
                }

                // Drag the image using the ImageList methods
                ImageList_DragMove(p.X, p.Y);
            }
        }
        #endregion
        #region Mouse Hook Procedure
        private void InstallMouseHook()
        {
            if (hMouseHook == 0)
            {
                MouseHookProcedure = new HookProc(MouseHookProc);
                // A low-level mouse hook with thread id 0 sees mouse events from the whole
                // desktop. That lets the image follow the cursor outside the application's
                // windows.
                hMouseHook = SetWindowsHookEx(
                    WH_MOUSE_LL,
                    MouseHookProcedure,
                    Marshal.GetHINSTANCE(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0]), 0);
                
                if (hMouseHook == 0)
                {
                    int stErr =  Marshal.GetLastWin32Error();

                }
            }
        }
        private void UninstallMouseHook(bool ThrowExceptions)
        {
            if (hMouseHook != 0)
            {
                int retMouse = UnhookWindowsHookEx(hMouseHook);
                // The handle is cleared even if unhooking fails, so it is never unhooked twice.
                hMouseHook = 0;
                if (retMouse == 0)
                {
                    if (ThrowExceptions)
                    {
                        int stErr = Marshal.GetLastWin32Error();
                    }
                }
            }
        }
        #endregion
        #region Hook Callbacks
        private int MouseHookProc(int nCode, int wParam, IntPtr lParam)
        {

            // A negative nCode must be passed on untouched. Every event is still forwarded so
            // other hooks see it.
            if (nCode >= 0)
            {
                DragMove();
            }
            return CallNextHookEx(hMouseHook, nCode, wParam, lParam);
        }
        #endregion
        
    }
}
