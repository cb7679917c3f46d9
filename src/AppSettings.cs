using System;
using System.IO;

namespace App
{
	/// <summary>
	/// The program's log. ValidateLicense is not a licence check: it appends one line (time,
	/// message name, text) to the log file in MessageText.DataPath.
	/// </summary>
	public static class AppSettings
	{
		public static void ValidateLicense(ActivationMessage message, string text)
		{
			string line=string.Concat(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),"\t",message.ToString(),"\t",text,Environment.NewLine);
			File.AppendAllText(Path.Combine(MessageText.DataPath,"App.log"),line);
		}
	}
}
