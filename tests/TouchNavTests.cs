using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CFTools;
using CFTools.Win32;
using TouchNav;
using Xunit;
using static Tests.Helpers;

namespace Tests
{
	public class TouchNavStartTests
	{
		[Fact]
		public void StartHidesFormInTrayAndExitUnsubclasses()
		{
			bool hidden = false, shown = false, iconSet = false;
			IntPtr hwnd = IntPtr.Zero;
			int ticks = 0;
			System.Windows.Forms.Timer driver = new System.Windows.Forms.Timer();
			driver.Interval = 100;
			driver.Tick += delegate
			{
				MainForm form = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
				if (form == null || (form.Visible && ++ticks < 50))
					return;
				driver.Stop();
				hidden = !form.Visible;
				hwnd = F<Subclasser>(form, "windowSubclass").Hwnd;
				OpenNETCF.Windows.Forms.NotifyIcon icon = F<OpenNETCF.Windows.Forms.NotifyIcon>(form, "notifyIcon1");
				iconSet = icon.Visible && icon.Icon != null;
				Call(F<NotifyIcon>(icon, "notifyIcon"), "OnClick", EventArgs.Empty);
				shown = form.Visible;
				Call(form, "menuItem1_Click");
			};
			driver.Start();
			string trace = Stderr(() => Call(typeof(MainForm).Assembly.GetType("TouchNav.Program"), "Main"));

			Assert.True(hidden);
			Assert.True(iconSet);
			Assert.True(shown);
			Assert.NotEqual(IntPtr.Zero, hwnd);
			Assert.Contains("Subclass(0, " + hwnd + ")", trace);
			Assert.Contains("Unsubclass(0)", trace);
		}
	}

	public class TouchNavGestureTests : IDisposable
	{
		const int MSG_SUBCLASS = 0x48F;
		const int List = 0x1234;
		readonly MainForm form = new MainForm();
		readonly Subclasser subclasser;

		public TouchNavGestureTests()
		{
			form.Show();
			Application.DoEvents();
			subclasser = F<Subclasser>(form, "windowSubclass");
		}

		public void Dispose()
		{
			form.Dispose();
		}

		IntPtr Send(int msg, IntPtr wParam)
		{
			Type xplat = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
			Type msgType = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
			return (IntPtr)xplat.GetMethod("SendMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msgType, typeof(IntPtr), typeof(IntPtr) }, null)
				.Invoke(null, new object[] { subclasser.Hwnd, Enum.ToObject(msgType, msg), wParam, IntPtr.Zero });
		}

		static int LParam(int x, int y)
		{
			return (y << 16) | (x & 0xFFFF);
		}

		/// <summary>Sends what the native side sends for a message of the subclassed list.</summary>
		IntPtr Native(WM msg, int x, int y, int wParam = 0)
		{
			SubclassMessage m = new SubclassMessage();
			m.SubclassedHandle = (IntPtr)List;
			m.MessageID = (uint)msg;
			m.WParam = (IntPtr)wParam;
			m.LParam = (IntPtr)LParam(x, y);
			IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(m));
			Marshal.StructureToPtr(m, p, false);
			try
			{
				return Send(MSG_SUBCLASS, p);
			}
			finally
			{
				Marshal.FreeHGlobal(p);
			}
		}

		static void Pump(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		[Fact]
		public void DragScrollsListByFivePixelStepsThenParentByTimer()
		{
			string trace = Stderr(() =>
			{
				Assert.Equal((IntPtr)1, Native(WM.LBUTTONDOWN, 10, 100));
				Native(WM.MOUSEMOVE, 10, 104);
				Native(WM.MOUSEMOVE, 10, 107);
				Native(WM.MOUSEMOVE, 10, 102);
				Native(WM.LBUTTONUP, 10, 102);
				Pump(350);
				Native(WM.LBUTTONDOWN, 10, 100);
			});
			Assert.Equal(new[] { "SendMessage(4660, 0x1014, 0, 7)", "SendMessage(4660, 0x1014, 0, -5)" },
				trace.Split('\n').Where(l => l.Contains("0x1014")));
			Assert.Contains("ScrollWindowEx(0, 0, -5, 6)", trace);
			Assert.Contains("SetScrollPos(4660, 1, 5)", trace);
			Assert.False(F<System.Windows.Forms.Timer>(form, "scrollingTimer").Enabled);
		}

		[Fact]
		public void TapReplaysPressThatPostsItsRelease()
		{
			string trace = Stderr(() =>
			{
				Assert.Equal((IntPtr)1, Native(WM.LBUTTONDOWN, 10, 100));
				Native(WM.MOUSEMOVE, 10, 103);
				Native(WM.LBUTTONUP, 10, 103);
				Assert.Equal(IntPtr.Zero, Native(WM.LBUTTONDOWN, 10, 103));
				Native(WM.LBUTTONUP, 10, 103);
			});
			Assert.Contains("SendMessage(4660, 0x201, 0, " + LParam(10, 103) + ")", trace);
			Assert.Contains("PostMessage(4660, 0x202, 0, " + LParam(10, 103) + ")", trace);
			Assert.DoesNotContain("0x1014", trace);
			Assert.False(F<System.Windows.Forms.Timer>(form, "scrollingTimer").Enabled);
			Assert.Equal((IntPtr)1, Native(WM.LBUTTONDOWN, 10, 100));
		}

		[Fact]
		public void PressWithWParamFiveShowsForm()
		{
			form.Hide();
			Assert.Equal((IntPtr)1, Native(WM.LBUTTONDOWN, 0, 0, 5));
			Assert.True(form.Visible);
		}

		[Fact]
		public void KillFocusTurnsDragIntoTap()
		{
			string trace = Stderr(() =>
			{
				Native(WM.LBUTTONDOWN, 10, 100);
				Native(WM.MOUSEMOVE, 10, 120);
				Native(WM.KILLFOCUS, 0, 0);
				Native(WM.LBUTTONUP, 10, 120);
			});
			Assert.Contains("SendMessage(4660, 0x201, 0, " + LParam(10, 120) + ")", trace);
			Assert.False(F<System.Windows.Forms.Timer>(form, "scrollingTimer").Enabled);
		}

		[Fact]
		public void OtherMessagesReachListenersUnsubclassedAndAreIgnored()
		{
			SubclassMessage heard = new SubclassMessage();
			subclasser.Message += delegate(object source, ref SubclassMessage message) { heard = message; };
			Assert.Equal(IntPtr.Zero, Send((int)WM.LBUTTONDOWN, (IntPtr)7));
			Assert.Equal(IntPtr.Zero, heard.SubclassedHandle);
			Assert.Equal((uint)WM.LBUTTONDOWN, heard.MessageID);
			Assert.Equal((IntPtr)7, heard.WParam);
		}

		[Fact]
		public void CoordinatesAreSignedWords()
		{
			Assert.Equal(new System.Drawing.Point(10, -5), CFTools.Utils.Utils.GetCoordinates((IntPtr)LParam(10, -5)));
			Assert.Equal(new System.Drawing.Point(10, -5), CFTools.Utils.Utils.GetCoordinates((IntPtr)(long)(uint)LParam(10, -5)));
			Assert.Equal(new System.Drawing.Point(-3, 7), CFTools.Utils.Utils.GetCoordinates((IntPtr)LParam(-3, 7)));
		}
	}
}
