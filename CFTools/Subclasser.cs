/*
 * Routes the messages of other native windows through a hidden message window and raises a managed
 * event for each. AddWindow passes a target handle, the hidden window's handle and one callback
 * delegate to the native Subclass routine, and records the handle. The inner WndProc builds a
 * SubclassMessage, hands it by reference to Message listeners and returns the Result they set.
 * RemoveWindow, Clear, Dispose and the finalizer call Unsubclass for recorded handles; Dispose and
 * the finalizer also destroy the hidden window.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.WindowsCE.Forms;

namespace CFTools
{
	public class Subclasser : IDisposable
	{
		#region Native Methods

		[DllImport("CFNative.dll")]
		private static extern void Subclass(IntPtr subclassWindow, IntPtr messageWindow, WndProcDelegate proc);
		[DllImport("CFNative.dll")]
		private static extern void Unsubclass(IntPtr subclassWindow);

		#endregion

		#region Events

		public event MessageEventHandler Message;

		#endregion

		#region Private Fields

		// Kepp ref so they don't get GC'ed
		private SubclasserMessageWindow messageWindow = null;
		private WndProcDelegate msgHandler = null;

		/// <summary>
		/// Each handle maps to itself, so the dictionary works as a set: a window is subclassed at
		/// most once, and only recorded windows are unsubclassed.
		/// </summary>
		private Dictionary<IntPtr, IntPtr> subclassWindowsDictionay = new Dictionary<IntPtr, IntPtr>();

		#endregion
		
		#region Inner Classes

		private class SubclasserMessageWindow : MessageWindow
		{
			private Subclasser subclasser;
			public SubclasserMessageWindow(Subclasser subclasser)
			{
				this.subclasser = subclasser;
			}
			protected override void WndProc(ref Message msg)
			{
				// Subclass the MSG_SUBCLASS message
				if (subclasser.Message != null)
				{
					const Int32 MSG_SUBCLASS = 0x48F;

					CFTools.SubclassMessage subMessage;
					// For MSG_SUBCLASS, WParam points to a native SubclassMessage, which is copied
					// into managed memory. Any other message is wrapped with SubclassedHandle set
					// to zero.
					if (msg.Msg == MSG_SUBCLASS)
					{
						subMessage = (CFTools.SubclassMessage)Marshal.PtrToStructure(msg.WParam, typeof(CFTools.SubclassMessage));
					}
					else
					{
						subMessage = new SubclassMessage();
						subMessage.LParam = msg.LParam;
						subMessage.MessageID = (uint)msg.Msg;
						subMessage.Result = msg.Result;
						subMessage.SubclassedHandle = IntPtr.Zero;
						subMessage.WParam = msg.WParam;
					}

					subclasser.Message(subclasser, ref subMessage);

					// With no listener attached, this block is skipped and the message keeps its
					// incoming Result.
					msg.Result = subMessage.Result;
				}				
			}
		}

		#endregion

		#region Constructor
		
		public Subclasser()
		{
			messageWindow = new SubclasserMessageWindow(this);
			msgHandler = new WndProcDelegate(SubclassMsgWndProc);
		}

		public Subclasser(IntPtr hWindow) : this()
		{
			AddWindow(hWindow);
		}

		#endregion
		

		#region Public Methods

		// Add a window to listen for messages
		public void AddWindow(IntPtr hWindow)
		{
			if (!subclassWindowsDictionay.ContainsKey(hWindow))
			{
				Subclass(hWindow, messageWindow.Hwnd, msgHandler);
				subclassWindowsDictionay.Add(hWindow, hWindow);
			}

		}

		public IntPtr Hwnd
		{
			get
			{
				return messageWindow.Hwnd;
			}
		}
		// Subclass Windows Proc Callback
		protected IntPtr SubclassMsgWndProc(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
		{
			return IntPtr.Zero;
		}

		// Remove window from listeing
		public void RemoveWindow(IntPtr hWindow)
		{
			if (subclassWindowsDictionay.ContainsKey(hWindow))
			{
				// Remove subclassing
				Unsubclass(hWindow);

				// Remove window
				subclassWindowsDictionay.Remove(hWindow);
			}
		}
		public void Clear()
		{
			// Handles are copied into an array first because RemoveWindow deletes from the
			// dictionary, and changing it while enumerating its values would throw.
			IntPtr[] windows = new IntPtr[subclassWindowsDictionay.Count];

			subclassWindowsDictionay.Values.CopyTo(windows, 0);

			foreach (IntPtr hWindow in windows)
				RemoveWindow(hWindow);
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			Clear();
			messageWindow.Dispose();
		}
		~Subclasser()
		{
			Dispose();
		}
		#endregion
	}


	
}
