/*
 * Carries a license failure's detail text, a recoverable flag and a context string as public
 * fields of an exception.
 */
namespace App
{
public sealed class LicenseException : System.Exception
{
public string Detail;
public bool Recoverable;
public string Context;
public LicenseException(string detail, bool recoverable)
{
this.Detail = detail;
this.Recoverable = recoverable;
// The two-argument form sets context to an empty string, not null.
this.Context = string.Empty;
}
public LicenseException(string detail, bool recoverable, string context)
{
this.Detail = detail;
this.Recoverable = recoverable;
this.Context = context;
}
}
}
