using System;

namespace App
{
	/// <summary>
	/// PlayerForm could not load its source.
	/// </summary>
	public sealed class LoaderException : Exception
	{
		public LoaderException(string category, string description) : base(string.Concat(category,": ",description))
		{
			Category=category;
			Description=description;
		}

		public string Category { get; private set; }

		public string Description { get; private set; }
	}
}
