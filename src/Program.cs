using System;
using System.Windows.Forms;

namespace App
{
	internal static class Program
	{
		/// <summary>
		/// Windows Forms and the clipboard need a single-threaded apartment.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
