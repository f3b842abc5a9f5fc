using System.Runtime.InteropServices;
using System;

namespace qualelia.Client.Win32
{
	/// <summary>
	/// Common controls API.
	/// </summary>
	internal class Comctl32 {
		/// <summary>
		/// Begins a drag operation specifying an image to drag and the coordinates of the position
		/// of the image relative to the drag position (the "cursor hotspot") where the user grabbed the
		/// item to drag.
		/// </summary>
		/// <param name="imageHandle">imageList.Handle</param>
		/// <param name="imageIndex">index in that image list to drag</param>
		/// <param name="xHotSpot">x-ordinate of the drag position (inside the image)</param>
		/// <param name="yHotSpot">y-ordinate of the drag position (inside the image)</param>
		/// <returns></returns>
        [DllImport("comctl32.dll")]
        public static extern bool ImageList_BeginDrag(IntPtr imageHandle, int imageIndex, int xHotSpot, int yHotSpot);

		/// <summary>
		/// Displays the drag image at the specified position within the window.
		/// </summary>
		/// <param name="hWndLock">handle of the control receiving the drag position messages</param>
		/// <param name="x">The x-ordinate of the position at which the image will be dragged</param>
		/// <param name="y">The y-ordinate of the position at which the image will be dragged</param>
		/// <returns></returns>
        [DllImport("comctl32.dll")]
        public static extern bool ImageList_DragEnter(IntPtr hWndLock, int x, int y);
		
		/// <summary>
		/// Moves the dragged image during a drag-and-drop operation, inside a window.
		/// </summary>
		/// <param name="x">The x-ordinate where the dragging image should be displayed.</param>
		/// <param name="y">The y-ordinate where the dragging image should be displayed.</param>
		/// <returns></returns>
        [DllImport("comctl32.dll")]
        public static extern bool ImageList_DragMove(int x, int y);
		
		/// <summary>
		/// Unlocks the window and hides the drag image, allowing the window to be updated.
		/// This function must be called for each call to the ImageList_DragEnter method.
		/// </summary>
		/// <param name="hWndLock">handle of the window that was specified in a previous call to ImageList_DragEnter.</param>
		/// <returns></returns>
        [DllImport("comctl32.dll")]
        public static extern bool ImageList_DragLeave(IntPtr hWndLock);
		
		/// <summary>
		/// Ends a drag operation.
		/// </summary>
        [DllImport("comctl32.dll")]
        public static extern void ImageList_EndDrag();
	}
}
