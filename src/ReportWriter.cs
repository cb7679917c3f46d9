using System.IO;

namespace App
{
	/// <summary>
	/// Writes a text file line by line. Close may be called more than once.
	/// </summary>
	public sealed class ReportWriter
	{
		private StreamWriter writer;

		public void Open(string path)
		{
			writer=new StreamWriter(path,false);
		}

		public void Write(string line)
		{
			writer.WriteLine(line);
		}

		public void Close()
		{
			if (writer != null)
			{
				writer.Close();
				writer=null;
			}
		}
	}
}
