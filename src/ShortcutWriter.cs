using System;
using System.IO;

namespace App
{
	public sealed class ShortcutWriter
	{
		/// <summary>
		/// Writes a shortcut (.url file) to folder on the user's desktop. False when the folder
		/// does not exist or the file can't be written.
		/// </summary>
		public bool ImportShortcut(string folder)
		{
			if (Directory.Exists(folder) == false) return false;
			try
			{
				string full=Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar,Path.AltDirectorySeparatorChar);
				string desktop=Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
				Directory.CreateDirectory(desktop);
				string url=new Uri(full).AbsoluteUri;
				File.WriteAllText(Path.Combine(desktop,Path.GetFileName(full)+".url"),string.Concat("[InternetShortcut]",Environment.NewLine,"URL=",url,Environment.NewLine));
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
