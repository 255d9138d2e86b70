using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace CFTools.Win32
{
	public enum WM
	{
		KILLFOCUS = 0x0008,
		PAINT = 0x000F,
		DRAWITEM = 0x002B,
		SETFONT = 0x0030,
		NOTIFY = 0x004E,
		MOUSEMOVE = 0x0200,
		LBUTTONDOWN = 0x0201,
		LBUTTONUP = 0x0202
	}

	public class WinAPI
	{
		public const int SB_VERT = 1;
		public const uint SIF_ALL = 0x17;

		[StructLayout(LayoutKind.Sequential)]
		public struct SCROLLINFO
		{
			public uint cbSize;
			public uint fMask;
			public int nMin;
			public int nMax;
			public uint nPage;
			public int nPos;
			public int nTrackPos;
		}

		[DllImport("coredll.dll")]
		public static extern IntPtr GetParent(IntPtr hWnd);
		[DllImport("coredll.dll")]
		public static extern bool GetScrollInfo(IntPtr hWnd, int fnBar, ref SCROLLINFO lpsi);
		[DllImport("coredll.dll")]
		public static extern int ScrollWindowEx(IntPtr hWnd, int dx, int dy, IntPtr prcScroll, IntPtr prcClip, IntPtr hrgnUpdate, out Rectangle prcUpdate, uint flags);
		[DllImport("coredll.dll")]
		public static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);
		[DllImport("coredll.dll")]
		public static extern bool UpdateWindow(IntPtr hWnd);
		[DllImport("coredll.dll")]
		public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
	}
}
