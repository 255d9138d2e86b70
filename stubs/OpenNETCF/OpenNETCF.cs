/*
 * Stand-in for the parts of OpenNETCF that TouchNav uses, which no package registry serves here:
 * Win32Window's SendMessage and PostMessage into coredll.dll, a NotifyIcon that hands on to the
 * desktop's tray icon, and Application2.Exit.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace OpenNETCF.Win32
{
	public class Win32Window
	{
		[DllImport("coredll.dll")]
		public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
		[DllImport("coredll.dll")]
		public static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
	}
}

namespace OpenNETCF.Windows.Forms
{
	public class NotifyIcon
	{
		private System.Windows.Forms.NotifyIcon notifyIcon = new System.Windows.Forms.NotifyIcon();

		/// <summary>
		/// The desktop's tray icon is taken away when the application exits: left there, it makes
		/// Mono fail or hang on the way out.
		/// </summary>
		public NotifyIcon()
		{
			System.Windows.Forms.Application.ApplicationExit += delegate { notifyIcon.Dispose(); };
		}

		public event EventHandler Click
		{
			add { notifyIcon.Click += value; }
			remove { notifyIcon.Click -= value; }
		}

		public Icon Icon
		{
			get { return notifyIcon.Icon; }
			set { notifyIcon.Icon = value; }
		}

		public bool Visible
		{
			get { return notifyIcon.Visible; }
			set { notifyIcon.Visible = value; }
		}
	}

	public class Application2
	{
		public static void Exit()
		{
			System.Windows.Forms.Application.Exit();
		}
	}
}
