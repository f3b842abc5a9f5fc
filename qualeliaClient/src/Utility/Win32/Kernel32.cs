/*
 * Exposes a native block copy of raw memory between two unmanaged pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace qualelia.Utility.Win32
{
	public class Kernel32
	{
		/// <summary>
		/// Length counts bytes; both pointers must span that many valid bytes.
		/// </summary>
		[DllImport("kernel32" , EntryPoint="CopyMemory")]
		public static extern void CopyMemory(IntPtr Destination, IntPtr Source, int Length);
	}
}
