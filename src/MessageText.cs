using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// The program's text table (tab separated, first line "key" and the language codes) and
	/// the program's version, build date and data folder.
	/// </summary>
	public static class MessageText
	{
		private static Dictionary<string,string> texts=new Dictionary<string,string>();

		/// <summary>
		/// Loads the column of the given language, or the first language column when the
		/// language is not in the table. A missing or unreadable table throws
		/// ApplicationException.
		/// </summary>
		public static void Load(string table, string language)
		{
			string[] lines;
			try
			{
				lines=File.ReadAllLines(table);
			}
			catch (Exception ex)
			{
				throw new ApplicationException(ex.Message,ex);
			}
			if (lines.Length == 0) throw new ApplicationException("The text table is empty: "+table);

			int column=Array.IndexOf(lines[0].Split('\t'),language);
			if (column < 1) column=1;

			Dictionary<string,string> loaded=new Dictionary<string,string>();
			for (int i=1;i < lines.Length;i++)
			{
				string[] parts=lines[i].Split('\t');
				if (parts.Length > column) loaded[parts[0]]=parts[column];
			}
			texts=loaded;
		}

		/// <summary>
		/// The loaded text for key, else key unchanged.
		/// </summary>
		public static string Translate(string key)
		{
			string text;
			if (key != null && texts.TryGetValue(key,out text)) return text;
			return key;
		}

		public static string Get(string key)
		{
			return Translate(key);
		}

		/// <summary>
		/// Translates the Text of c and of its child controls.
		/// </summary>
		public static void Translate(Control c)
		{
			string text=Translate(c.Text);
			if (text != c.Text) c.Text=text;
			foreach (Control child in c.Controls)
			{
				Translate(child);
			}
		}

		public static string ProductVersion
		{
			get { return Application.ProductVersion; }
		}

		/// <summary>
		/// The write time of the program's assembly file.
		/// </summary>
		public static string BuildDate
		{
			get { return File.GetLastWriteTime(typeof(MessageText).Assembly.Location).ToString(); }
		}

		/// <summary>
		/// The program's per-user data folder, created when missing.
		/// </summary>
		public static string DataPath
		{
			get
			{
				string path=Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),"App");
				Directory.CreateDirectory(path);
				return path;
			}
		}
	}
}
