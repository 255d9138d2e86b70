/*
 * The message a subclassed window passes on: the native side fills it and hands its address to the
 * Subclasser's window as the WParam of MSG_SUBCLASS, so its layout is sequential. Listeners get it
 * by reference and set Result to answer for the window.
 */
using System;
using System.Runtime.InteropServices;

namespace CFTools
{
	public delegate void MessageEventHandler(object source, ref SubclassMessage message);

	public delegate IntPtr WndProcDelegate(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

	[StructLayout(LayoutKind.Sequential)]
	public struct SubclassMessage
	{
		public IntPtr SubclassedHandle;
		public uint MessageID;
		public IntPtr WParam;
		public IntPtr LParam;
		public IntPtr Result;
	}
}
