namespace App
{
	/// <summary>
	/// The product code reached ProtectedFile in a hidden form. By the owner's rule no decoder is
	/// written, so Decode hands its input back unchanged.
	/// </summary>
	internal sealed class StringDecoder
	{
		public string Decode(string text)
		{
			return text;
		}
	}
}
