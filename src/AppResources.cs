using System;
using System.Configuration;
using System.IO;

namespace App
{
	public static class AppResources
	{
		/// <summary>
		/// The text table shipped beside App.exe.
		/// </summary>
		public static string TextTable
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"TextTable.txt"); }
		}

		/// <summary>
		/// The link the title label shows and a click opens (App.config appSettings "TitleText").
		/// </summary>
		public static string TitleText
		{
			get { return ConfigurationManager.AppSettings["TitleText"] ?? ""; }
		}
	}
}
