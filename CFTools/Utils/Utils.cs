using System;
using System.Drawing;
using System.Runtime.InteropServices;
using CFTools.Win32;

namespace CFTools.Utils
{
	public class Utils
	{
		/// <summary>
		/// A mouse message packs x in the low word of lParam and y in the high word, each a signed
		/// 16-bit value, so a point left or above the window comes out negative.
		/// </summary>
		public static Point GetCoordinates(IntPtr lParam)
		{
			int value = (int)lParam.ToInt64();
			return new Point((short)(value & 0xFFFF), (short)(value >> 16));
		}

		/// <summary>
		/// Reads all of the window's vertical scroll bar: range, page, position and track position.
		/// </summary>
		public static void GetHandleScrollInfo(IntPtr hWnd, out WinAPI.SCROLLINFO scrollInfo)
		{
			scrollInfo = new WinAPI.SCROLLINFO();
			scrollInfo.cbSize = (uint)Marshal.SizeOf(typeof(WinAPI.SCROLLINFO));
			scrollInfo.fMask = WinAPI.SIF_ALL;
			WinAPI.GetScrollInfo(hWnd, WinAPI.SB_VERT, ref scrollInfo);
		}
	}
}
