using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using OpenNETCF.Win32;
using CFTools.Win32;
using CFTools.Utils;

namespace TouchNav
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region P/Invoke Stub

		[DllImport("cfnative.dll")]
		private static extern void ScrollChildren(IntPtr handle, int x, int y);
		[DllImport("coredll.dll")]
		private static extern bool GetClientRect(IntPtr hWnd, out Rectangle lpRect);
		#endregion


		#region ListView-Control  Constants

		private const int LVM_SCROLL = 0x1014;

		#endregion
		private const int DESCREASING_SPEED = 15;
		private const int DESCREASING_LIMIT = 5;
		private const int SCROLLING_INTERVAL = 100;
		private const int THUMBSIZE = 5;

		/// <summary>
		/// Subclasses windows so their input messages reach windowSubclass_MessageReceived before
		/// the target control handles them.
		/// </summary>
		private CFTools.Subclasser windowSubclass = new CFTools.Subclasser();
		private Point previousPoint = Point.Empty;
		private bool isExplicitSelect = false;
		private bool isStartup = true;
		private bool isMouseDrag = false;
		private Point startPos = Point.Empty;

		private int scrollingSpeed = 0;
		private IntPtr activeHandle = IntPtr.Zero;
		private WinAPI.SCROLLINFO scrollInfo;

		DateTime startTime;
		Timer scrollingTimer;


		int scrollingIntervalCount = 0;

		bool isUp = false;

		public MainForm()
		{
			InitializeComponent();

			windowSubclass.Message += new CFTools.MessageEventHandler(windowSubclass_MessageReceived);

			scrollingTimer = new Timer();
			scrollingTimer.Interval = SCROLLING_INTERVAL;
			scrollingTimer.Tick += new EventHandler(scrollingTimer_Tick);

			
		}

		void scrollingTimer_Tick(object sender, EventArgs e)
		{
			Rectangle rect = Rectangle.Empty;

			IntPtr hwnd = WinAPI.GetParent(this.activeHandle);
			Rectangle windowRect;


			if (GetClientRect(hwnd, out windowRect))
			{
				CFTools.Utils.Utils.GetHandleScrollInfo(this.activeHandle, out this.scrollInfo);
				this.scrollInfo.nPos += 5;


				WinAPI.ScrollWindowEx(hwnd, 0, -5, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
						 out rect, 6u);

				WinAPI.SetScrollPos(this.activeHandle, WinAPI.SB_VERT, this.scrollInfo.nPos, true);

				WinAPI.UpdateWindow(hwnd);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// On the first paint the form hides itself, so the tool starts in the background with
			// only the tray icon showing.
			if (this.isStartup)
			{
				this.isStartup = false;
				this.Hide();
			}
			else
			{
				base.OnPaint(e);
			}

		}

		protected override void OnActivated(EventArgs e)
		{


			base.OnActivated(e);


		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);

			// The subclass is released after the form's own components.
			windowSubclass.Dispose();
		}

		private void MainForm_Load(object sender, EventArgs e)
		{

			windowSubclass.AddWindow(IntPtr.Zero);

		}


		/// <summary>
		/// Returns the gesture state to idle between taps; KILLFOCUS calls it too, so a gesture
		/// interrupted by a focus change does not carry over.
		/// </summary>
		private void ResetFlags()
		{
			this.previousPoint = Point.Empty;

			this.isExplicitSelect = false;

			this.isMouseDrag = false;

			this.startPos = Point.Empty;
		}

		void windowSubclass_MessageReceived(object source, ref CFTools.SubclassMessage message)
		{

			if (message.SubclassedHandle == IntPtr.Zero)
				return;



			switch ((WM)message.MessageID)
			{
				case WM.DRAWITEM:
					return;

				case WM.NOTIFY:
					{

						return;
					}

				case WM.SETFONT:
					{

						return;
					}


				case WM.PAINT:
					{
						return;
					}

				case WM.KILLFOCUS:
					{
						ResetFlags();
						return;
					}


				case WM.LBUTTONDOWN:
					{
						this.scrollingTimer.Enabled = false;

						// A press whose WParam is 5 brings the form up instead of starting a
						// gesture.
						if ((int)message.WParam == 5)
						{
							message.Result = (IntPtr)1;
							this.Show();
						}
						else
						{
							// This press was sent by the LBUTTONUP branch to replay a plain tap,
							// so it is let through and its release is posted to complete the
							// click.
							if (this.isExplicitSelect)
							{
								Win32Window.PostMessage(message.SubclassedHandle, (int)WM.LBUTTONUP, message.WParam, message.LParam);
							}
							else
							{
								this.startTime = DateTime.Now;
								this.previousPoint = CFTools.Utils.Utils.GetCoordinates(message.LParam);
								this.startPos = this.previousPoint;

								// A nonzero Result marks the press as handled here, so the list
								// does not see it until the release decides between tap and drag.
								message.Result = (IntPtr)1;
							}
						}
					}
					return;

				case WM.LBUTTONUP:
					{

						if (this.isExplicitSelect)
						{
							ResetFlags();
							return;

						}

						// No move passed the threshold, so the touch counts as a tap and is
						// replayed as a normal press.
						if (this.isMouseDrag == false)
						{
							this.isExplicitSelect = true;

							WinAPI.SendMessage(message.SubclassedHandle, (int)WM.LBUTTONDOWN, message.WParam, message.LParam);

							return;
						}

						TimeSpan span = DateTime.Now - this.startTime;

						Point currentPos = CFTools.Utils.Utils.GetCoordinates(message.LParam);

						double distance = currentPos.Y - this.startPos.Y;
						double time = span.TotalSeconds;

						this.activeHandle = message.SubclassedHandle;

						CFTools.Utils.Utils.GetHandleScrollInfo(this.activeHandle, out this.scrollInfo);

						// A zero duration is treated as one second to avoid dividing by zero.
						if (time == 0)
							time = 1.0;

						// Speed in pixels per second, rounded up; a 120 pixel drag in 0.4 s gives
						// 300.
						this.scrollingSpeed = (int)Math.Ceiling(distance / time);
						this.scrollingTimer.Enabled = true;

						ResetFlags();
					}
					return;

				case WM.MOUSEMOVE:
					{


						Point currentPoint = CFTools.Utils.Utils.GetCoordinates(message.LParam);

						int offset = currentPoint.Y - this.previousPoint.Y;

						// Moves smaller than THUMBSIZE pixels are ignored, so small jitter during
						// a tap does not count as a drag.
						if (offset >= THUMBSIZE || offset <= -THUMBSIZE)
						{
							this.isMouseDrag = true;
							// previousPoint is updated only after a scroll, so small moves add up
							// until they pass the threshold.
							Win32Window.SendMessage(message.SubclassedHandle, LVM_SCROLL, 0, offset);
							this.previousPoint = currentPoint;
						}

					}
					return;


			}



		}

		private void menuItem1_Click(object sender, EventArgs e)
		{
			OpenNETCF.Windows.Forms.Application2.Exit();
		}

		private void notifyIcon1_Click(object sender, EventArgs e)
		{
			this.Show();
		}






	}
}
