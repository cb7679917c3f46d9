using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace App
{
	/// <summary>
	/// The installed programs: the subkeys of the registry's uninstall key that have a
	/// DisplayName and an InstallLocation (each tab lists the files of that folder), in key name
	/// order. A missing value reads as "".
	/// </summary>
	public sealed class InstalledProgramList
	{
		private const string UninstallKey=@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

		private readonly List<string> keyNames=new List<string>();
		private readonly List<Dictionary<string,string>> values=new List<Dictionary<string,string>>();

		public InstalledProgramList()
		{
			using (RegistryKey uninstall=Registry.LocalMachine.OpenSubKey(UninstallKey))
			{
				if (uninstall == null) return;

				string[] names=uninstall.GetSubKeyNames();
				Array.Sort(names,StringComparer.OrdinalIgnoreCase);
				foreach (string name in names)
				{
					using (RegistryKey key=uninstall.OpenSubKey(name))
					{
						if (key == null || Read(key,"DisplayName").Length == 0 || Read(key,"InstallLocation").Length == 0) continue;

						Dictionary<string,string> entry=new Dictionary<string,string>();
						foreach (string valueName in new[] { "DisplayName", "Publisher", "DisplayVersion", "InstallLocation", "UninstallString" })
						{
							entry[valueName]=Read(key,valueName);
						}
						keyNames.Add(name);
						values.Add(entry);
					}
				}
			}
		}

		public int Count
		{
			get { return keyNames.Count; }
		}

		public string GetDisplayName(int index)
		{
			return values[index]["DisplayName"];
		}

		public string GetKeyName(int index)
		{
			return keyNames[index];
		}

		public string GetPublisher(int index)
		{
			return values[index]["Publisher"];
		}

		public string GetVersion(int index)
		{
			return values[index]["DisplayVersion"];
		}

		/// <summary>
		/// The install folder, which holds the licence files.
		/// </summary>
		public string GetExecutablePath(int index)
		{
			return values[index]["InstallLocation"];
		}

		public string GetUninstallString(int index)
		{
			return values[index]["UninstallString"];
		}

		private static string Read(RegistryKey key, string name)
		{
			return Convert.ToString(key.GetValue(name,""));
		}
	}
}
