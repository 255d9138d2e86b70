using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	static class Helpers
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		public static T F<T>(object target, string field)
		{
			return (T)target.GetType().GetField(field, Any).GetValue(target);
		}

		/// <summary>Calls a private method; an event handler gets (null, EventArgs.Empty).</summary>
		public static object Call(object target, string method, params object[] args)
		{
			Type type = target as Type ?? target.GetType();
			MethodInfo m = type.GetMethod(method, Any);
			if (args.Length == 0 && m.GetParameters().Length == 2)
				args = new object[] { null, EventArgs.Empty };
			return m.Invoke(target is Type ? null : target, args);
		}

		/// <summary>
		/// Runs the action while a timer answers every window it opens: a message box is answered
		/// with the button named (OK where it has none) and its text is returned; any other
		/// window goes to dialog.
		/// </summary>
		public static List<string> Answer(Action action, string button, Action<Form> dialog = null)
		{
			List<string> texts = new List<string>();
			List<Form> seen = Application.OpenForms.Cast<Form>().ToList();
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Except(seen).ToList())
				{
					seen.Add(f);
					if (f.GetType().Name != "MessageBoxForm")
					{
						dialog(f);
						continue;
					}
					texts.Add(F<string>(f, "msgbox_text"));
					Button[] buttons = f.Controls.OfType<Button>().ToArray();
					(buttons.FirstOrDefault(b => b.Text == button) ?? buttons.First(b => b.Text == "OK")).PerformClick();
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
			return texts;
		}

		[DllImport("libc")]
		static extern int dup(int fd);
		[DllImport("libc")]
		static extern int dup2(int fd, int fd2);
		[DllImport("libc")]
		static extern int close(int fd);

		/// <summary>Returns what native code wrote to standard error while the action ran.</summary>
		public static string Stderr(Action action)
		{
			string path = Path.GetTempFileName();
			int saved = dup(2);
			using (FileStream file = File.OpenWrite(path))
			{
				dup2((int)file.SafeFileHandle.DangerousGetHandle(), 2);
				try
				{
					action();
				}
				finally
				{
					dup2(saved, 2);
					close(saved);
				}
			}
			string text = File.ReadAllText(path);
			File.Delete(path);
			return text;
		}
	}
}
