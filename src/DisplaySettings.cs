using System.Configuration;

namespace App
{
	public sealed class DisplaySettings
	{
		/// <summary>
		/// App.config appSettings "UseLargeLayout"; false when missing.
		/// </summary>
		public bool UseLargeLayout
		{
			get
			{
				bool value;
				return bool.TryParse(ConfigurationManager.AppSettings["UseLargeLayout"],out value) && value;
			}
		}
	}
}
