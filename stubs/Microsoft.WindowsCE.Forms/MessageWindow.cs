/*
 * Stand-in for the phone's Microsoft.WindowsCE.Forms: the MessageWindow and Message that CFTools'
 * Subclasser uses. The message window is a hidden Control, made when Hwnd is first read; each
 * message it gets is handed to WndProc, and the Result set there is handed back. Dispose destroys it.
 */
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
	public struct Message
	{
		public IntPtr HWnd;
		public int Msg;
		public IntPtr WParam;
		public IntPtr LParam;
		public IntPtr Result;
	}

	public class MessageWindow
	{
		private HiddenWindow window;

		public MessageWindow()
		{
			window = new HiddenWindow(this);
		}

		public IntPtr Hwnd
		{
			get { return window.Handle; }
		}

		public void Dispose()
		{
			window.Dispose();
		}

		protected virtual void WndProc(ref Message m)
		{
		}

		private class HiddenWindow : Control
		{
			private MessageWindow owner;

			public HiddenWindow(MessageWindow owner)
			{
				this.owner = owner;
			}

			protected override void WndProc(ref System.Windows.Forms.Message m)
			{
				Message msg = new Message();
				msg.HWnd = m.HWnd;
				msg.Msg = m.Msg;
				msg.WParam = m.WParam;
				msg.LParam = m.LParam;
				msg.Result = m.Result;
				owner.WndProc(ref msg);
				m.Result = msg.Result;
			}
		}
	}
}
