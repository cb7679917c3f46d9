/*
 * Wraps an SKCLNET LFile license file and mirrors its fields into cached state that the read-only
 * properties expose. The constructor configures the file and attaches three callbacks.
 * OnStatusChanged refreshes the cache, OnError reacts to error codes, and OnClockTurnedBack clears
 * clock validity. Activation codes pass through ApplyActivationCodes or ValidateCodes, which first
 * set an edition code from GetEditionCode and then hand the codes to the file together with
 * ComputerId and MachineCode. Failures go through RaiseLicenseError, which counts the attempt in
 * the file before throwing, and TryConsume records usage in the file and saves it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using SKCLNET;

namespace App
{
  public sealed partial class ProtectedFile : IDisposable
  {
    /// <summary>
    /// The license file that every helper call operates on; it is created in the constructor and
    /// closed by Dispose.
    /// </summary>
    private LFile licenseFile;
    /// <summary>
    /// Started when the constructor's initial check fails, and passed error codes and messages by
    /// OnError.
    /// </summary>
    private IActivationFlow activationFlow;
    /// <summary>
    /// Assigned last in OnStatusChanged and also changed by OnError and Dispose; IsUsable tests it
    /// before every other flag.
    /// </summary>
    private bool isOpen;
    private bool statusFlag;
    private bool userFlagSet;
    private bool isActivated;
    private bool clockValid;
    private bool isExpired;
    private string productId;
    private int productLevel;
    private string licenseType;
    private string licenseTypeName;
    private int remainingDays;
    private DateTime expiryDate;
    /// <summary>
    /// Count of failed license attempts, mirrored into a numbered file field by RegisterFailure and
    /// reset by RefreshComputerId and ResetFailures.
    /// </summary>
    private int failedAttempts;
    private int computerId;
    private int machineCode;
    private string licenseeName;
    private string verificationKey;
    private string additionalInfo;
    private int usageLimit;
    /// <summary>
    /// Running unit total, loaded from the file in OnStatusChanged and increased by TryConsume,
    /// which writes it back as an int.
    /// </summary>
    private uint consumedUnits;
    private uint consumptionCount;
    private DateTime lastConsumption;
    private bool consumptionEnabled;
    private bool usable;
    private bool silentMode;
    /// <summary>
    /// When true, ReadUsageLimit takes the limit from NativeCountReader instead of the numbered
    /// file field.
    /// </summary>
    private bool useFileCount;

    /// <summary>
    /// Configures the license file only when the first native call returns the expected table
    /// value; otherwise it starts the activation flow and calls AppTerminator instead.
    /// </summary>
    public ProtectedFile (string password, string productCode, IActivationFlow flow, bool countFromFile, int mode)
    {
    licenseFile = new LFile ();
    StringDecoder decoder;
    activationFlow = flow;
    decoder = new StringDecoder ();
    if (NativeFileFunctions.Call (licenseFile, ConstantTable.GetInt(4084)) == ConstantTable.GetInt(4088))
      {
        useFileCount = countFromFile;
        Holder80.Call (licenseFile, (SKLFOPENFLAGS) ConstantTable.GetInt(4092));
        // The file receives the decoded product code, while productId below keeps the raw argument
        // until OnStatusChanged replaces it with the value read from the file.
        SingletonHolder002.Call (licenseFile, decoder.Decode(productCode));
        SingletonHolder005.Call (licenseFile, (SKLFTYPES) ConstantTable.GetInt(4096));
        SingletonHolder068.Call (licenseFile, ConstantTable.GetInt(4100) != 0);
        InstanceHolder090.Call (licenseFile, ConstantTable.GetInt(4104));
        NativeSetterFive.Call (licenseFile, ConstantTable.GetInt(4108));
        Holder76.Call (licenseFile, mode);
        productId = productCode;
        // The three handlers are attached before the last call, so any callback raised during that
        // call reaches them.
        SingletonHolder097.Call (licenseFile, new LFile.__Delegate_StatusChanged (OnStatusChanged));
        SingletonHolder117.Call (licenseFile, new LFile.__Delegate_Error (OnError));
        Holder65.Call (licenseFile, new LFile.__Delegate_ClockTurnedBack (OnClockTurnedBack));
        Holder46.Call (licenseFile, SingletonHolder008.Invoke(password, productCode));
      }
    else
    {
      activationFlow.Start();
      AppTerminator.Invoke();
    }
    }

    /// <summary>
    /// The key read by TryConsume when it builds its BlockVerifier.
    /// </summary>
    public string VerificationKey
    {
      get { return verificationKey; }
      set { verificationKey = value; }
    }

    public string AdditionalInfo
    {
      get { return additionalInfo; }
      set { additionalInfo = value; }
    }

    public bool IsOpen
    {
      get { return isOpen; }
    }

    public int ProductLevel
    {
      get { return productLevel; }
    }

    public string ProductId
    {
      get { return productId; }
    }

    public bool IsExpired
    {
      get { return isExpired; }
    }

    public DateTime ExpiryDate
    {
      get { return expiryDate; }
    }

    public string LicenseType
    {
      get { return licenseType; }
    }

    public string LicenseTypeName
    {
      get { return licenseTypeName; }
    }

    /// <summary>
    /// Comes from the constant table and not from the license file.
    /// </summary>
    public int DefaultCode
    {
      get { return ConstantTable.GetInt(3064); }
    }

    public int RemainingDays
    {
      get { return remainingDays; }
    }

    public bool UserFlagSet
    {
      get { return userFlagSet; }
    }

    public bool IsActivated
    {
      get { return isActivated; }
    }

    public bool ClockValid
    {
      get { return clockValid; }
    }

    /// <summary>
    /// Splits productId on two separator strings. When there are more parts than the threshold
    /// constant, it joins two selected parts with the first separator; otherwise it returns
    /// productId unchanged.
    /// </summary>
    public string DisplayProductId
    {
      get
      {
        var result = productId;
        string[] separators, parts;
        string[] texts = new string[ConstantTable.GetInt(3068)];
        texts[ConstantTable.GetInt(3072)] = StringTable.GetString(2427);
        texts[ConstantTable.GetInt(3076)] = StringTable.GetString(5332);
        separators = texts;
        parts = StringSplitter.Call(productId, separators, (StringSplitOptions) ConstantTable.GetInt(3080));
        if (parts.Length > ConstantTable.GetInt(3084))
        {
          result = InstanceHolder102.Invoke(parts[ConstantTable.GetInt(3088)], StringTable.GetString(2427), parts[ConstantTable.GetInt(3092)]);
        }

        return result;
      }
    }

    public string LicenseeName
    {
      get { return licenseeName; }
    }

    public uint ConsumedUnits
    {
      get { return consumedUnits; }
    }

    public uint ConsumptionCount
    {
      get { return consumptionCount; }
    }

    public DateTime LastConsumption
    {
      get { return lastConsumption; }
    }

    public int ReservedCode
    {
      get { return ConstantTable.GetInt(3096); }
    }

    public bool ConsumptionEnabled
    {
      get { return consumptionEnabled; }
    }

    public bool SilentMode
    {
      get { return silentMode; }
      set { silentMode = value; }
    }

    /// <summary>
    /// Calls CheckActivation on every read, so the value is not cached.
    /// </summary>
    public bool ActivationCheck
    {
      get { return CheckActivation(); }
    }

    /// <summary>
    /// Returns the usable field only when the file is open, the clock is valid, the license is
    /// activated, the user flag is set and the license is not expired; every other combination
    /// falls through to a table constant.
    /// </summary>
    public bool IsUsable
    {
      get
      {
        if (isOpen)
        {
          if (ClockValid && IsActivated)
          {
            if (UserFlagSet)
            {
              if (!IsExpired)
                return usable;
            }
          }
        }

        return ConstantTable.GetInt(3100) != 0;
      }
    }

    /// <summary>
    /// Calls RefreshComputerId on every read, and that call can write to the file when no id is
    /// stored yet.
    /// </summary>
    public int ComputerId
    {
      get
      {
        RefreshComputerId();
        return computerId;
      }
    }

    /// <summary>
    /// Uses the same native reader that ReadUsageLimit uses when useFileCount is set.
    /// </summary>
    public int MachineCode
    {
      get
      {
        RefreshMachineCode();
        return machineCode;
      }
    }

    /// <summary>
    /// Builds a new snapshot straight from the file on each read, so its ProductId can differ from
    /// the cached ProductId until the next status change.
    /// </summary>
    public ProtectedFileDetails Details
    {
      get
      {
        var details = new ProtectedFileDetails ();
        details.Field1 = SingletonHolder024.Call(licenseFile);
        details.Field2 = InstanceHolder137.Call(licenseFile);
        details.Field3 = InstanceHolder065.Call(licenseFile);
        details.Field4 = DetailReaderA.Call(licenseFile);
        details.Field5 = InstanceHolder084.Call(licenseFile);
        details.Field6 = DetailReaderB.Call(licenseFile);
        details.Field7 = Holder69.Call(licenseFile);
        details.ProductId = SingletonHolder134.Call(licenseFile);
        return details;
      }
    }

    /// <summary>
    /// A plain holder that only the Details property fills.
    /// </summary>
    public sealed class ProtectedFileDetails
    {
      public string Field1;
      public string Field2;
      public string Field3;
      public string Field4;
      public string Field5;
      public string Field6;
      public string Field7;
      public string ProductId;
    }

    /// <summary>
    /// Reads the limit from a numbered file field, then replaces it with NativeCountReader's value
    /// when useFileCount is set. It also writes the usageLimit field as a side effect.
    /// </summary>
    private int ReadUsageLimit ()
    {
      usageLimit = Holder53.Call(licenseFile, ConstantTable.GetInt(3104));
      if (useFileCount)
      {
        usageLimit = NativeCountReader.Call(licenseFile);
      }

      return usageLimit;
    }

    /// <summary>
    /// Closes the file and resets isOpen, so IsUsable then returns its fallback constant.
    /// </summary>
    public void Dispose ()
    {
      FileCloser.Call(licenseFile);
      isOpen = ConstantTable.GetInt(3112) != 0;
    }

    /// <summary>
    /// Refreshes every cached field from the file. Order matters: licenseType is read before its
    /// display name is derived, and isActivated and clockValid are set before they decide how
    /// expiry is read.
    /// </summary>
    private void OnStatusChanged (bool status)
    {
      statusFlag = status;
      userFlagSet = SingletonHolder035.Invoke(SingletonHolder142.Call(licenseFile, ConstantTable.GetInt(3116)), StringTable.GetString(2773));
      isActivated = InstanceHolder072.Call(licenseFile, ConstantTable.GetInt(3120)) == ConstantTable.GetInt(3124);
      productId = SingletonHolder134.Call(licenseFile);
      productLevel = SingletonHolder112.Call(licenseFile);
      licenseeName = SingletonHolder142.Call(licenseFile, ConstantTable.GetInt(3128));
      expiryDate = SingletonHolder019.Invoke(NativeDateReader.Call(licenseFile));
      failedAttempts = SingletonHolder070.Call(licenseFile, ConstantTable.GetInt(3132));
      computerId = SingletonHolder070.Call(licenseFile, ConstantTable.GetInt(3136));
      // ComputeUsageLimit also writes usageLimit through ReadUsageLimit, and the result then
      // overwrites it here.
      usageLimit = ComputeUsageLimit();
      consumedUnits = (uint) SingletonHolder070.Call(licenseFile, ConstantTable.GetInt(3140));
      consumptionCount = (uint) SingletonHolder070.Call(licenseFile, ConstantTable.GetInt(3144));
      var ticksText = SingletonHolder142.Call(licenseFile, ConstantTable.GetInt(3148));
      // ticks is seeded with a table default and passed by ref to the parse call; lastConsumption
      // is built from whatever value ticks holds afterward.
      long ticks = ConstantTable.GetInt(3152);
      var parsed = InstanceHolder037.Invoke(ticksText, ref ticks);
      lastConsumption = SingletonHolder123.Invoke(ticks);
      clockValid = (Holder86.Call(licenseFile) ? 1 : 0) == ConstantTable.GetInt(3156);
      licenseType = SingletonHolder063.Call(licenseFile);
      licenseTypeName = GetLicenseTypeName (licenseType);
      // Expiry comes from the file only when the license is activated or the clock is valid;
      // otherwise it is a table constant.
      if (isActivated || clockValid)
      {
        isExpired = ExpiryFlagReader.Call(licenseFile);
      }
      else
      {
        isExpired = ConstantTable.GetInt(3160) != 0;
      }

      // Remaining days come from the file only when licenseType passes the InstanceHolder004 check
      // against both strings; otherwise a constant is used.
      if (InstanceHolder004.Invoke(licenseType, StringTable.GetString(5335)) && InstanceHolder004.Invoke(licenseType, StringTable.GetString(5338)))
      {
        remainingDays = InstanceHolder058.Call(licenseFile);
      }
      else
      {
        remainingDays = ConstantTable.GetInt(3164);
      }

      bool activated = CheckActivation();
      // isOpen is set after all other fields, so IsUsable never sees an open state with only part
      // of the cache refreshed.
      isOpen = ConstantTable.GetInt(3168) != 0;
    }

    /// <summary>
    /// The error code is read from the file again at each comparison. The first two table codes are
    /// ignored. Because &amp;&amp; binds tighter than ||, the third test passes for any code other
    /// than the third value, or for the fourth value while activated.
    /// </summary>
    private void OnError ()
    {
      if (InstanceHolder019.Call(licenseFile) != ConstantTable.GetInt(3188))
      {
        if (InstanceHolder019.Call(licenseFile) != ConstantTable.GetInt(3192))
        {
          if (InstanceHolder019.Call(licenseFile) != ConstantTable.GetInt(3196) || InstanceHolder019.Call(licenseFile) == ConstantTable.GetInt(3200) && isActivated)
          {
            isOpen = ConstantTable.GetInt(3204) != 0;
            // After isOpen changes, every code except one table value is passed to the activation
            // flow together with the file's message.
            if (InstanceHolder019.Call(licenseFile) != ConstantTable.GetInt(3208))
            {
              activationFlow.Report(InstanceHolder019.Call(licenseFile), SingletonHolder087.Call(licenseFile));
            }
          }
        }
      }
    }

    /// <summary>
    /// Clearing this makes IsUsable fail, and it makes ApplyLicense raise an error before writing
    /// anything.
    /// </summary>
    private void OnClockTurnedBack ()
    {
      clockValid = (ConstantTable.GetInt(3212) != 0);
    }

    /// <summary>
    /// Compares type against five strings in order and the first match wins; null and an unmatched
    /// type both map to the same default name.
    /// </summary>
    private string GetLicenseTypeName (string type)
    {
      string name;
      if (type == null)
      {
        name = StringTable.GetString(5451);
      }
      else if (SingletonHolder035.Invoke(type, StringTable.GetString(5335)))
      {
        name = StringTable.GetString(5350);
      }
      else if (SingletonHolder035.Invoke(type, StringTable.GetString(5341)))
      {
        name = StringTable.GetString(5369);
      }
      else if (SingletonHolder035.Invoke(type, StringTable.GetString(5344)))
      {
        name = StringTable.GetString(5386);
      }
      else if (SingletonHolder035.Invoke(type, StringTable.GetString(5338)))
      {
        name = StringTable.GetString(5413);
      }
      else if (SingletonHolder035.Invoke(type, StringTable.GetString(5347)))
      {
        name = StringTable.GetString(5432);
      }
      else
      {
        name = StringTable.GetString(5451);
      }

      return name;
    }

    /// <summary>
    /// Reads the stored computer id. When it is zero, it takes a new id from InstanceHolder068 and
    /// writes it back, then resets failedAttempts and stores it too, so the first read on a new
    /// file seeds both fields.
    /// </summary>
    private void RefreshComputerId ()
    {
      computerId = SingletonHolder070.Call(licenseFile, ConstantTable.GetInt(3216));
      if (computerId == 0)
      {
        computerId = InstanceHolder068.Call(licenseFile);
        InstanceHolder059.Call(licenseFile, ConstantTable.GetInt(3220), computerId);
        failedAttempts = ConstantTable.GetInt(3224);
        InstanceHolder059.Call(licenseFile, ConstantTable.GetInt(3228), failedAttempts);
      }
    }

    private void RefreshMachineCode ()
    {
      machineCode = NativeCountReader.Call(licenseFile);
    }

    /// <summary>
    /// Splits productId on two characters, looks up the selected token in a lookup table, and adds
    /// productLevel to the base constant chosen by the found index. For example, a token at index 3
    /// with productLevel 2 returns the 3340 constant plus 2.
    /// </summary>
    private int GetEditionCode ()
    {
      int index = default(int);
      var code = ConstantTable.GetInt(3232);
      string[] parts;
      char[] separators;
      char[] chars = new char[ConstantTable.GetInt(3236)];
      chars[ConstantTable.GetInt(3240)] = (char)ConstantTable.GetInt(3244);
      chars[ConstantTable.GetInt(3248)] = (char)ConstantTable.GetInt(3252);
      separators = chars;
      parts = Holder40.Call(productId, separators, ConstantTable.GetInt(3256));
      string token = parts[ConstantTable.GetInt(3260)];
      if (token != null)
      {
        // The table is built once and kept in the static IndexTables.TokenIndex, so later calls
        // and other instances reuse it.
        if (IndexTables.TokenIndex == null)
        {
          var table = InstanceHolder139.Invoke(ConstantTable.GetInt(3264));
          SingletonHolder116.Invoke(table, StringTable.GetString(5466), ConstantTable.GetInt(3268));
          SingletonHolder116.Invoke(table, StringTable.GetString(5475), ConstantTable.GetInt(3272));
          SingletonHolder116.Invoke(table, StringTable.GetString(5482), ConstantTable.GetInt(3276));
          SingletonHolder116.Invoke(table, StringTable.GetString(5491), ConstantTable.GetInt(3280));
          SingletonHolder116.Invoke(table, StringTable.GetString(92), ConstantTable.GetInt(3284));
          SingletonHolder116.Invoke(table, StringTable.GetString(134), ConstantTable.GetInt(3288));
          SingletonHolder116.Invoke(table, StringTable.GetString(143), ConstantTable.GetInt(3292));
          SingletonHolder116.Invoke(table, StringTable.GetString(5498), ConstantTable.GetInt(3296));
          SingletonHolder116.Invoke(table, StringTable.GetString(127), ConstantTable.GetInt(3300));
          SingletonHolder116.Invoke(table, StringTable.GetString(5505), ConstantTable.GetInt(3304));
          SingletonHolder116.Invoke(table, StringTable.GetString(106), ConstantTable.GetInt(3308));
          SingletonHolder116.Invoke(table, StringTable.GetString(99), ConstantTable.GetInt(3312));
          SingletonHolder116.Invoke(table, StringTable.GetString(120), ConstantTable.GetInt(3316));
          SingletonHolder116.Invoke(table, StringTable.GetString(150), ConstantTable.GetInt(3320));
          SingletonHolder116.Invoke(table, StringTable.GetString(113), ConstantTable.GetInt(3324));
          IndexTables.TokenIndex = table;
        }

        // The lookup fills index by ref; only indexes 0 to 14 have a base constant.
        if (Holder48.Invoke(IndexTables.TokenIndex, token, ref index))
        {
          switch (index)
          {
            case 0:
              return ConstantTable.GetInt(3328) + productLevel;
            case 1:
              return ConstantTable.GetInt(3332) + productLevel;
            case 2:
              return ConstantTable.GetInt(3336) + productLevel;
            case 3:
              return ConstantTable.GetInt(3340) + productLevel;
            case 4:
              return ConstantTable.GetInt(3344) + productLevel;
            case 5:
              return ConstantTable.GetInt(3348) + productLevel;
            case 6:
              return ConstantTable.GetInt(3352) + productLevel;
            case 7:
              return ConstantTable.GetInt(3356) + productLevel;
            case 8:
              return ConstantTable.GetInt(3360) + productLevel;
            case 9:
              return ConstantTable.GetInt(3364) + productLevel;
            case 10:
              return ConstantTable.GetInt(3368) + productLevel;
            case 11:
              return ConstantTable.GetInt(3372) + productLevel;
            case 12:
              return ConstantTable.GetInt(3376) + productLevel;
            case 13:
              return ConstantTable.GetInt(3380) + productLevel;
            case 14:
              return ConstantTable.GetInt(3384) + productLevel;
          }
        }
      }

      // A null token, a failed lookup or an index without a case ends here; RaiseLicenseError
      // counts a failure and throws, naming the selected part of productId as detail.
      RaiseLicenseError (StringTable.GetString(5512), parts[ConstantTable.GetInt(3388)]);
      return code;
    }

    /// <summary>
    /// Records the failure first so that the count is stored in the file before LicenseException
    /// carries the blocked result to the caller.
    /// </summary>
    private void RaiseLicenseError (string messageKey)
    {
      bool blocked = RegisterFailure();
      throw new LicenseException (MessageText.Get(messageKey), blocked);
    }

    /// <summary>
    /// Same as the one-argument overload, but also passes a second message looked up from
    /// detailKey.
    /// </summary>
    private void RaiseLicenseError (string messageKey, string detailKey)
    {
      bool blocked = RegisterFailure();
      throw new LicenseException (MessageText.Get(messageKey), blocked, MessageText.Get(detailKey));
    }

    /// <summary>
    /// Increases failedAttempts by a table step and writes it to the file. blocked is true when the
    /// comparison against the limit constant matches the table value, and only then is a second
    /// field written.
    /// </summary>
    private bool RegisterFailure ()
    {
      bool blocked;
      failedAttempts += ConstantTable.GetInt(3392);
      InstanceHolder059.Call(licenseFile, ConstantTable.GetInt(3396), failedAttempts);
      blocked = (failedAttempts < ConstantTable.GetInt(3400) ? 1 : 0) == ConstantTable.GetInt(3404);
      if (blocked)
      {
        InstanceHolder059.Call(licenseFile, ConstantTable.GetInt(3408), ConstantTable.GetInt(3412));
      }

      return blocked;
    }

    /// <summary>
    /// Writes two fields back to table values and resets the counter, then calls OnStatusChanged so
    /// every cached field is read from the file again.
    /// </summary>
    private void ResetFailures ()
    {
      InstanceHolder059.Call(licenseFile, ConstantTable.GetInt(3416), ConstantTable.GetInt(3420));
      InstanceHolder059.Call(licenseFile, ConstantTable.GetInt(3424), ConstantTable.GetInt(3428));
      failedAttempts = ConstantTable.GetInt(3432);
      OnStatusChanged (ConstantTable.GetInt(3436) != 0);
    }

    /// <summary>
    /// Writes a new license type and date text into the file and saves it. A type equal to one
    /// specific string skips the date arithmetic, minutes above the threshold choose how the new
    /// date is computed, and other values stamp the current time.
    /// </summary>
    private bool ApplyLicense (bool fromNow, string newType, int minutes)
    {
      bool applied = (ConstantTable.GetInt(3440) != 0);
      // RaiseLicenseError always throws, so with an invalid clock nothing below runs.
      if (!clockValid)
      {
        RaiseLicenseError (StringTable.GetString(5551));
      }

      if (SingletonHolder035.Invoke(newType, StringTable.GetString(5335)))
      {
        InstanceHolder066.Call(licenseFile, newType);
        Holder39.Call(licenseFile, StringTable.GetString(5580));
        SingletonHolder047.Call(licenseFile, ConstantTable.GetInt(3444), StringTable.GetString(2773));
      }
      else if (minutes > ConstantTable.GetInt(3448))
      {
        DateTime expiry;
        if (fromNow)
        {
          InstanceHolder066.Call(licenseFile, newType);
          LFile target = licenseFile;
          DateTime now = InstanceHolder046.Invoke();
          // When fromNow is set, the date text is computed from the current time and minutes.
          Holder39.Call(target, InstanceHolder071.Invoke(ref now, minutes).ToString());
          SingletonHolder047.Call(licenseFile, ConstantTable.GetInt(3452), StringTable.GetString(2773));
        }
        else if (isExpired || SingletonHolder035.Invoke(licenseType, StringTable.GetString(5344)))
        {
          InstanceHolder066.Call(licenseFile, newType);
          LFile target = licenseFile;
          DateTime now = InstanceHolder046.Invoke();
          Holder39.Call(target, InstanceHolder071.Invoke(ref now, minutes).ToString());
          SingletonHolder047.Call(licenseFile, ConstantTable.GetInt(3456), StringTable.GetString(2773));
        }
        else
        {
          // If the current type equals the 5335 string or the user flag is clear, the new date
          // starts from now; otherwise it is derived from the stored expiry date, so the time
          // already granted is kept.
          if (SingletonHolder035.Invoke(licenseType, StringTable.GetString(5335)) || !userFlagSet)
          {
            LFile target = licenseFile;
            DateTime now = InstanceHolder046.Invoke();
            Holder39.Call(target, InstanceHolder071.Invoke(ref now, minutes).ToString());
          }
          else
          {
            expiry = SingletonHolder019.Invoke(NativeDateReader.Call(licenseFile));
            Holder39.Call(licenseFile, InstanceHolder071.Invoke(ref expiry, minutes).ToString());
          }

          InstanceHolder066.Call(licenseFile, newType);
          SingletonHolder047.Call(licenseFile, ConstantTable.GetInt(3460), StringTable.GetString(2773));
        }
      }
      else
      {
        InstanceHolder066.Call(licenseFile, newType);
        SingletonHolder047.Call(licenseFile, ConstantTable.GetInt(3464), StringTable.GetString(5601));
        Holder39.Call(licenseFile, InstanceHolder046.Invoke().ToString());
        // Only this branch sets applied from a second constant; the other branches return the
        // initial value.
        applied = (ConstantTable.GetInt(3468) != 0);
      }

      // Every branch that returns normally ends by writing this field and saving the file.
      InstanceHolder030.Call(licenseFile, ConstantTable.GetInt(3472), ConstantTable.GetInt(3476));
      int saveResult = SingletonHolder016.Call(licenseFile);

      return applied;
    }

    /// <summary>
    /// Marks the start of a consumption period by stamping lastConsumption with the current time
    /// and storing that time and a type string in the file. It writes a rate only for one product
    /// level and extra fields only for the matching product, then saves.
    /// </summary>
    private bool BeginConsumptionPeriod ()
    {
      lastConsumption = InstanceHolder046.Invoke();
      InstanceHolder066.Call(licenseFile, StringTable.GetString(5344));
      Holder39.Call(licenseFile, lastConsumption.ToString());
      SingletonHolder047.Call(licenseFile, ConstantTable.GetInt(3480), StringTable.GetString(5601));
      int fieldResult = InstanceHolder028.Call(licenseFile, ConstantTable.GetInt(3484));
      if (productLevel == ConstantTable.GetInt(3488))
      {
        StoreRate (ConstantTable.GetInt(3492));
      }

      if (IsMatchingProduct ())
      {
        InstanceHolder059.Call(licenseFile, ConstantTable.GetInt(3496), ConstantTable.GetInt(3500));
        InstanceHolder059.Call(licenseFile, ConstantTable.GetInt(3504), ConstantTable.GetInt(3508));
        SingletonHolder047.Call(licenseFile, ConstantTable.GetInt(3512), StringTable.GetString(113));
      }

      int saveResult = SingletonHolder016.Call(licenseFile);

      return ConstantTable.GetInt(3516) != 0;
    }

    /// <summary>
    /// Starts from ReadUsageLimit and, when Holder34 rejects nothing for the stored text, lets
    /// SingletonHolder106 parse that text into limit by ref.
    /// </summary>
    private int ComputeUsageLimit ()
    {
      int limit = ReadUsageLimit();
      string text = SingletonHolder142.Call(licenseFile, ConstantTable.GetInt(3888));
      if (!Holder34.Invoke(text))
      {
        bool parsed = SingletonHolder106.Invoke(text, ref limit);
      }

      return limit;
    }

    /// <summary>
    /// The divisor is a double, so the division keeps any fraction; the result is formatted with a
    /// fixed format string under the culture from Holder74 and stored as text.
    /// </summary>
    private void StoreRate (int value)
    {
      var culture = Holder74.Invoke(StringTable.GetString(5983));
      LFile target = licenseFile;
      int fieldNumber = ConstantTable.GetInt(3892);
      double rate = value / ConstantTable.GetDouble(3896);
      SingletonHolder047.Call(target, fieldNumber, InstanceHolder096.Invoke(ref rate, StringTable.GetString(5994), culture));
    }

    /// <summary>
    /// Runs a chain of checks: matching product, usable license, units within range, then
    /// activation and consumptionEnabled. Each failing check sets its own message and returns the
    /// initial result.
    /// </summary>
    private bool TryConsume (uint units, int maximum, out string message)
    {
      bool result = (ConstantTable.GetInt(3904) != 0);
      message = StringTable.GetString(2675);
      if (IsMatchingProduct())
      {
        if (IsUsable)
        {
          // units is widened to long before the comparison with maximum, so a negative maximum
          // rejects every count.
          if (units >= (uint)ConstantTable.GetInt(3908) && (long)units <= maximum)
          {
            // The verifier is created before the activation check and is used only after the
            // counters have been updated.
            var verifier = new BlockVerifier(verificationKey);
            if (CheckActivation() && consumptionEnabled)
            {
              // ValidateLicense receives the unit count text before any counter changes.
              AppSettings.ValidateLicense((ActivationMessage) ConstantTable.GetInt(3912), InstanceHolder055.Invoke(StringTable.GetString(6005), SingletonHolder037.Invoke(ref units)));
              consumedUnits += units;
              consumptionCount += (uint)ConstantTable.GetInt(3916);
              InstanceHolder059.Call(licenseFile, ConstantTable.GetInt(3920), (int) consumedUnits);
              InstanceHolder059.Call(licenseFile, ConstantTable.GetInt(3924), (int) consumptionCount);
              lastConsumption = InstanceHolder046.Invoke();
              LFile target = licenseFile;
              int fieldNumber = ConstantTable.GetInt(3928);
              string limitText;
              long ticks = InstanceHolder017.Invoke(ref lastConsumption);
              SingletonHolder047.Call(target, fieldNumber, TicksToText.Invoke(ref ticks));
              // The result comes from verifying the new totals against the key, not from the
              // checks above.
              result = verifier.Verify(consumedUnits, consumptionCount);
              limitText = SingletonHolder142.Call(licenseFile, ConstantTable.GetInt(3932));
              // The usage limit is written only when Holder34 accepts the stored limit text.
              if (Holder34.Invoke(limitText))
              {
                SingletonHolder047.Call(licenseFile, ConstantTable.GetInt(3936), Holder83.Invoke(ref usageLimit));
              }

              int saveResult = SingletonHolder016.Call(licenseFile);
              message = StringTable.GetString(6034);
            }
            else
            {
              message = StringTable.GetString(6041);
            }
          }
          else
          {
            message = StringTable.GetString(6072);
          }
        }
        else
        {
          message = StringTable.GetString(5858);
        }
      }
      else
      {
        message = StringTable.GetString(5858);
      }

      return result;
    }

    /// <summary>
    /// Sets the edition code, lets the file evaluate both codes with ComputerId and MachineCode,
    /// reports both results and the flag, then passes them to ApplyTrigger.
    /// </summary>
    public bool ApplyActivationCodes (int firstCode, int secondCode, bool flag)
    {
      bool accepted = (ConstantTable.GetInt(3940) != 0);
      if (IsMatchingProduct())
      {
        AppSettings.ValidateLicense((ActivationMessage) ConstantTable.GetInt(3944), InstanceHolder055.Invoke(StringTable.GetString(6103), SingletonHolder037.Invoke(ref consumedUnits)));
      }

      InstanceHolder119.Call(licenseFile, GetEditionCode());
      int secondResult = ConstantTable.GetInt(3948);
      // secondResult is seeded and passed by ref, then overwritten by Holder35's result for
      // secondCode.
      int firstResult = SingletonHolder043.Call(licenseFile, firstCode, secondCode, ComputerId, MachineCode, ref secondResult);
      secondResult = Holder35.Call(licenseFile, secondCode, ConstantTable.GetInt(3952));
      int messageId = ConstantTable.GetInt(3956);
      // A six-entry array of label and value pairs for the two results and the flag, joined by
      // InstanceHolder054.
      string[] texts = new string[ConstantTable.GetInt(3960)];
      texts[ConstantTable.GetInt(3964)] = StringTable.GetString(6122);
      texts[ConstantTable.GetInt(3968)] = Holder83.Invoke(ref firstResult);
      texts[ConstantTable.GetInt(3972)] = StringTable.GetString(6143);
      texts[ConstantTable.GetInt(3976)] = Holder83.Invoke(ref secondResult);
      texts[ConstantTable.GetInt(3980)] = StringTable.GetString(6166);
      texts[ConstantTable.GetInt(3984)] = LongToText.Invoke(ref flag);
      AppSettings.ValidateLicense((ActivationMessage) messageId, InstanceHolder054.Invoke(texts));
      accepted = ApplyTrigger(firstResult, secondResult, flag);
      // On success, ResetFailures clears the counter and re-reads all state; on failure
      // RaiseLicenseError throws, so this method returns true or throws.
      if (accepted)
      {
        ResetFailures();
        if (IsMatchingProduct())
        {
          AppSettings.ValidateLicense((ActivationMessage) ConstantTable.GetInt(3988), InstanceHolder055.Invoke(StringTable.GetString(6103), SingletonHolder037.Invoke(ref consumedUnits)));
        }
      }
      else
      {
        RaiseLicenseError (StringTable.GetString(6183));
      }

      return accepted;
    }

    /// <summary>
    /// Does the same code evaluation as ApplyActivationCodes without applying anything. valid
    /// starts from whether secondCode equals a constant and is replaced by Holder35's result when
    /// secondCode is above a threshold.
    /// </summary>
    internal bool ValidateCodes (int firstCode, int secondCode)
    {
      int secondResult = ConstantTable.GetInt(3992);
      bool valid = (secondCode == ConstantTable.GetInt(3996));
      InstanceHolder119.Call(licenseFile, GetEditionCode());
      int firstResult = SingletonHolder043.Call(licenseFile, firstCode, secondCode, ComputerId, MachineCode, ref secondResult);
      if (secondCode > ConstantTable.GetInt(4000))
      {
        secondResult = Holder35.Call(licenseFile, secondCode, ConstantTable.GetInt(4004));
        valid = (secondResult > ConstantTable.GetInt(4008));
      }

      // valid is returned only when firstResult is above the threshold; otherwise the result is a
      // table constant.
      if (firstResult > ConstantTable.GetInt(4012))
      {
        return valid;
      }

      return (ConstantTable.GetInt(4016) != 0);
    }

    public void Flush ()
    {
      InstanceHolder069.Call(licenseFile);
    }

    /// <summary>
    /// When productId passes the InstanceHolder088 check against one string, the answer is whether
    /// productLevel equals a constant; otherwise a constant is returned.
    /// </summary>
    public bool IsMatchingProduct ()
    {
      if (InstanceHolder088.Call(productId, StringTable.GetString(6228)))
      {
        return (productLevel == ConstantTable.GetInt(4020));
      }

      return (ConstantTable.GetInt(4024) != 0);
    }

    /// <summary>
    /// Splits productId the same way GetEditionCode does and compares the selected part with the
    /// string that also appears in the edition table and in BeginConsumptionPeriod; only on a match
    /// does productLevel decide.
    /// </summary>
    public bool IsBaseProduct ()
    {
      char[] separators;
      string[] parts;
      char[] chars = new char[ConstantTable.GetInt(4028)];
      chars[ConstantTable.GetInt(4032)] = (char) ConstantTable.GetInt(4036);
      chars[ConstantTable.GetInt(4040)] = (char) ConstantTable.GetInt(4044);
      separators = chars;
      parts = Holder40.Call(productId, separators, ConstantTable.GetInt(4048));
      if (SingletonHolder035.Invoke(parts[ConstantTable.GetInt(4052)], StringTable.GetString(113)))
      {
        return (productLevel == ConstantTable.GetInt(4056));
      }

      return (ConstantTable.GetInt(4060) != 0);
    }
  }
}
