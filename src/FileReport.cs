using System;

namespace App
{
  /// <summary>
  /// The report lines of one licence file that MainForm.ExportReport writes: the licence's state
  /// as header lines, and the file's details as detail lines, each "name: value".
  /// </summary>
  internal sealed class FileReport
  {
    public string[] HeaderLines;
    public string[] DetailLines;

    public FileReport (ProtectedFile file)
    {
      HeaderLines = new string[] {
        Line ("Program", file.DisplayName),
        Line ("Product", file.DisplayProductId),
        Line ("Licence type", file.LicenseTypeName),
        Line ("Licensee", file.LicenseeName),
        Line ("Label", file.Label),
        Line ("Activated", file.IsActivated.ToString()),
        Line ("Usable", file.IsUsable.ToString()),
        Line ("Expiry date", file.ExpiryDate.ToString()),
        Line ("Expired", file.IsExpired.ToString()),
        Line ("Remaining days", file.RemainingDays.ToString()),
        Line ("Consumed units", file.ConsumedUnits.ToString()),
        Line ("Consumptions", file.ConsumptionCount.ToString()),
        Line ("Last consumption", file.StartTime) };

      ProtectedFile.ProtectedFileDetails details = file.Details;
      DetailLines = new string[] {
        Line ("File", details.Field1),
        Line ("Created", details.Field2),
        Line ("Last used", details.Field3),
        Line ("Expiry", details.Field4),
        Line ("File type", details.Field5),
        Line ("Library version", details.Field6),
        Line ("Computer", details.Field7),
        Line ("Product id", details.ProductId) };
    }

    private static string Line (string name, string value)
    {
      return string.Concat(MessageText.Translate(name), ": ", value);
    }
  }
}
