using System.Collections.Generic;

namespace App
{
  /// <summary>
  /// Lookup tables built once and shared by every ProtectedFile.
  /// </summary>
  internal static class IndexTables
  {
    internal static Dictionary<string, int> TokenIndex;
  }
}
