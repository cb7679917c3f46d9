namespace App
{
	/// <summary>
	/// The program's own strings were hidden behind these ids. By the owner's rule they are not
	/// recreated, decoded or replaced by plain text, so every id gives an empty string.
	/// </summary>
	internal static class StringTable
	{
		public static string Get(int id)
		{
			return string.Empty;
		}

		public static string GetString(int id)
		{
			return string.Empty;
		}
	}
}
