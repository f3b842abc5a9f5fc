/*
 * Win32 interop declarations: region type codes, the region data header and block with sequential
 * layout for marshaling, and window z-order handle values.
 */
using System;
using System.Runtime.InteropServices;

namespace qualelia.Client.Win32
{
	internal enum RegionType
	{
		ERROR       = 0,
		NULLREGION  = 1,
		SIMPLEREGION    = 2,
		COMPLEXREGION   = 3,
	};

	[StructLayout(LayoutKind.Sequential)]
		internal struct RGNDATAHEADER
	{
		public int	dwSize;
		public int	iType;
		public int	nCount;
		public int	nRgnSize;
		public RECT	    rcBound;
	}

	[StructLayout(LayoutKind.Sequential)]
		internal struct RGNDATA
	{
		public RGNDATAHEADER rdh;
		/// <summary>
		/// A single byte marking where the region's variable-length rectangle data begins after the
		/// header.
		/// </summary>
		public byte Buffer;
	}

	internal enum SetWindowPosZOrder
	{
		HWND_TOP = 0,
		HWND_BOTTOM = 1,
		/// <summary>
		/// ~0 is -1 and ~1 is -2.
		/// </summary>
		HWND_TOPMOST = ~0,
		HWND_NOTOPMOST = ~1
	};
}
