using System.Globalization;

namespace App
{
	public static class LanguageSelector
	{
		public static string GetLanguage()
		{
			// Two-letter ISO 639-1 code, e.g. "de"; the invariant culture gives "iv".
			return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
		}
	}
}
