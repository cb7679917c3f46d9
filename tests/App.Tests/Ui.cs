using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace App.Tests
{
	/// <summary>
	/// Runs the program's windows in tests: Mono's registry in a temp folder, modal windows closed
	/// as they open, and private members reached by name.
	/// </summary>
	internal static class Ui
	{
		private const string Uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
		private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		static Ui()
		{
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", TempFolder());
		}

		public static string TempFolder()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "app-tests-" + Guid.NewGuid().ToString("N"))).FullName;
		}

		/// <summary>
		/// Replaces the uninstall entries: each is key name, display name, install folder, publisher.
		/// </summary>
		public static void Programs(params string[][] entries)
		{
			Registry.LocalMachine.DeleteSubKeyTree(Uninstall, false);
			foreach (string[] e in entries)
			{
				using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Uninstall + "\\" + e[0]))
				{
					k.SetValue("DisplayName", e[1]);
					k.SetValue("DisplayVersion", "2.1");
					k.SetValue("InstallLocation", e[2]);
					k.SetValue("Publisher", e[3]);
				}
			}
		}

		/// <summary>
		/// Runs action, closing every modal window it opens; gives those windows.
		/// </summary>
		public static List<Form> Dismissing(Action action)
		{
			var seen = new List<Form>();
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
				{
					seen.Add(f);
					f.Close();
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Stop();
			}
			return seen;
		}

		public static MainForm Open(out List<Form> dialogs)
		{
			// An earlier test's Application.Exit leaves a quit message that would end the next
			// modal loop at once: DoEvents takes it.
			Application.DoEvents();
			var form = new MainForm();
			dialogs = Dismissing(form.Show);
			return form;
		}

		public static T Get<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, Any).GetValue(o);
		}

		public static void Set(object o, string name, object value)
		{
			o.GetType().GetField(name, Any).SetValue(o, value);
		}

		public static object Call(object o, string name, params object[] args)
		{
			try
			{
				return o.GetType().GetMethod(name, Any).Invoke(o, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Raises a control's event as a user would, through its On... method.
		/// </summary>
		public static void Raise(Control c, string onEvent)
		{
			typeof(Control).GetMethod(onEvent, Any).Invoke(c, new object[] { EventArgs.Empty });
		}

		public static string LastLogLine()
		{
			return File.ReadLines(Path.Combine(MessageText.DataPath, "App.log")).Last();
		}
	}
}
