using System.IO;

namespace App
{
  /// <summary>
  /// Gives the label of a labelled licence file: the full path of its program's folder when that
  /// folder exists, otherwise an empty label.
  /// </summary>
  internal sealed class LicenseVerifier
  {
    public string Verify (string folder)
    {
      return Directory.Exists(folder) ? Path.GetFullPath(folder) : string.Empty;
    }
  }
}
