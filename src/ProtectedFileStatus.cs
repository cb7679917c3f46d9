using System;

namespace App
{
  /// <summary>
  /// The members that MainForm and the rest of ProtectedFile use beside the licence file's own
  /// state, all worked out from the cached fields that OnStatusChanged fills.
  /// </summary>
  public sealed partial class ProtectedFile
  {
    public string FolderPath { get; set; }

    public string DisplayName { get; set; }

    public string Label { get; set; }

    /// <summary>
    /// Remaining days of the licence; zero once it has run out.
    /// </summary>
    public int DateValue
    {
      get { return remainingDays; }
    }

    /// <summary>
    /// When the current consumption period started.
    /// </summary>
    public string StartTime
    {
      get { return lastConsumption.ToString(); }
    }

    /// <summary>
    /// A file carries a label when its licence names a licensee.
    /// </summary>
    public bool HasLabel ()
    {
      return !string.IsNullOrEmpty(licenseeName);
    }

    /// <summary>
    /// True for a pay-per-use licence, whose units are consumed.
    /// </summary>
    public bool IsPng ()
    {
      return consumptionEnabled;
    }

    /// <summary>
    /// Saves what is pending, then closes the file.
    /// </summary>
    public void Stop ()
    {
      Flush();
      Dispose();
    }

    /// <summary>
    /// The activation holds while the licence is activated and its usage limit, where one is set,
    /// is not used up. Units are consumed only under a consumption-period licence. Reads cached
    /// fields only, so it is safe inside OnStatusChanged.
    /// </summary>
    private bool CheckActivation ()
    {
      usable = isActivated && (usageLimit <= 0 || consumedUnits < (uint) usageLimit);
      consumptionEnabled = usable && SingletonHolder035.Invoke(licenseType, StringTable.GetString(5344));
      return usable;
    }

    /// <summary>
    /// Carries out a trigger code that the licence file accepted: the command comes from the
    /// file's code check, so a refused code (command 0) changes nothing.
    /// </summary>
    private bool ApplyTrigger (int command, int value, bool fromNow)
    {
      string message;
      switch (command)
      {
        case 1:
          return ApplyLicense (fromNow, StringTable.GetString(5335), value);
        case 2:
          return ApplyLicense (fromNow, StringTable.GetString(5338), value);
        case 3:
          return BeginConsumptionPeriod ();
        case 4:
          return TryConsume ((uint) value, usageLimit, out message);
      }

      return false;
    }
  }
}
