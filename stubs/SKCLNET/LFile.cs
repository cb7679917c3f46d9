// Stand-in for the licensing library, written from the program's calls.
// It keeps the licence file on disk as UTF-8 text and reads it back for real. It makes no keys and
// accepts no trigger or activation code: DecodeTriggerCode and VerifyCode always refuse, and a new
// file is not activated.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SKCLNET
{
    public class LFile
    {
        public const int ApiVersion = 1;

        public delegate void __Delegate_StatusChanged(bool status);
        public delegate void __Delegate_Error();
        public delegate void __Delegate_ClockTurnedBack();

        public event __Delegate_StatusChanged StatusChanged;
        public event __Delegate_Error Error;
        public event __Delegate_ClockTurnedBack ClockTurnedBack;

        private const string Header = "SKLF 1";
        private static readonly Random random = new Random();

        // Settings given by the caller; they survive Close.
        private SKLFOPENFLAGS openFlags;
        private SKLFTYPES fileType;
        private bool createIfMissing;
        private int clockToleranceMinutes;
        private int fieldCount;
        private int applicationData;
        private int editionCode;
        private string productId = "";
        private int lastErrorCode;

        // State of the open file. Times are kept in UTC and shown in local time.
        private bool isOpen;
        private bool dirty;
        private string fileName = "";
        private bool clockWasTurnedBack;
        private int productLevel;
        private string licenseType = "";
        private string expiryText = "";
        private DateTime created;
        private DateTime lastUsed;
        private string computerName = "";
        private readonly SortedDictionary<int, int> statusWords = new SortedDictionary<int, int>();
        private readonly SortedDictionary<int, int> intFields = new SortedDictionary<int, int>();
        private readonly SortedDictionary<int, string> stringFields = new SortedDictionary<int, string>();
        private readonly SortedDictionary<int, DateTime> dateFields = new SortedDictionary<int, DateTime>();

        public int InitLibrary(int apiVersion)
        {
            lastErrorCode = apiVersion == ApiVersion ? 0 : 7;
            return lastErrorCode;
        }

        public SKLFOPENFLAGS OpenFlags
        {
            set { openFlags = value; }
        }

        public string ProductId
        {
            get { return productId; }
            set
            {
                productId = value ?? "";
                dirty |= isOpen;
            }
        }

        public SKLFTYPES FileType
        {
            set { fileType = value; }
        }

        public bool CreateIfMissing
        {
            set { createIfMissing = value; }
        }

        public int ClockToleranceMinutes
        {
            set { clockToleranceMinutes = value; }
        }

        public int FieldCount
        {
            set { fieldCount = value; }
        }

        public int ApplicationData
        {
            set { applicationData = value; }
        }

        public int EditionCode
        {
            set { editionCode = value; }
        }

        public string FileName
        {
            get { return fileName; }
        }

        public string CreationDate
        {
            get { return isOpen ? created.ToLocalTime().ToString(CultureInfo.CurrentCulture) : ""; }
        }

        public string LastAccessDate
        {
            get { return isOpen ? lastUsed.ToLocalTime().ToString(CultureInfo.CurrentCulture) : ""; }
        }

        public string ExpiryText
        {
            get { return expiryText; }
            set
            {
                if (RequireOpen() == 0)
                {
                    expiryText = value ?? "";
                    dirty = true;
                }
            }
        }

        public string FileTypeName
        {
            get { return isOpen ? fileType.ToString() : ""; }
        }

        public string LibraryVersion
        {
            get { return "1.0"; }
        }

        public string ComputerName
        {
            get { return computerName; }
        }

        public double ExpiryDateValue
        {
            get
            {
                DateTime expiry;
                return TryParseExpiry(out expiry) ? expiry.ToOADate() : 0;
            }
        }

        public bool IsExpired
        {
            get
            {
                DateTime expiry;
                return TryParseExpiry(out expiry) && expiry < DateTime.Now;
            }
        }

        public int DaysLeft
        {
            get
            {
                DateTime expiry;
                DateTime now = DateTime.Now;
                if (!TryParseExpiry(out expiry) || expiry < now)
                {
                    return 0;
                }
                return (int)Math.Ceiling((expiry - now).TotalDays);
            }
        }

        public bool ClockWasTurnedBack
        {
            get { return clockWasTurnedBack; }
        }

        public string LicenseType
        {
            get { return licenseType; }
            set
            {
                if (RequireOpen() == 0)
                {
                    licenseType = value ?? "";
                    dirty = true;
                }
            }
        }

        public int ProductLevel
        {
            get { return productLevel; }
        }

        public int LastErrorCode
        {
            get { return lastErrorCode; }
        }

        public string LastErrorText
        {
            get
            {
                switch (lastErrorCode)
                {
                    case 0: return "No error";
                    case 1: return "File not found";
                    case 2: return "Bad file format";
                    case 3: return "Wrong file type";
                    case 4: return "Write failed or file not writable";
                    case 5: return "File not open";
                    case 6: return "Bad field number";
                    case 7: return "Library version mismatch";
                    default: return "Unknown error";
                }
            }
        }

        public int MachineCode
        {
            get
            {
                // FNV-1a over the machine name, so the value is the same on every run.
                uint hash = 2166136261;
                foreach (char c in Environment.MachineName.ToUpperInvariant())
                {
                    hash = (hash ^ c) * 16777619;
                }
                return (int)(hash & 0x7FFFFFFF);
            }
        }

        public int OpenFile(string path)
        {
            Reset();
            int code;
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                code = Read(path);
            }
            else if (createIfMissing && !string.IsNullOrEmpty(path))
            {
                code = CreateNew(path);
            }
            else
            {
                code = 1;
            }
            if (code != 0)
            {
                Reset();
                return Fail(code);
            }

            isOpen = true;
            fileName = path;
            lastErrorCode = 0;
            if (lastUsed > DateTime.UtcNow.AddMinutes(clockToleranceMinutes))
            {
                clockWasTurnedBack = true;
                ClockTurnedBack?.Invoke();
            }
            StatusChanged?.Invoke(true);
            return 0;
        }

        public int Save()
        {
            int code = RequireOpen();
            if (code != 0)
            {
                return code;
            }
            code = Write(fileName);
            if (code != 0)
            {
                return Fail(code);
            }
            lastErrorCode = 0;
            StatusChanged?.Invoke(true);
            return 0;
        }

        public void Flush()
        {
            if (isOpen && dirty)
            {
                Save();
            }
        }

        public void Close()
        {
            Reset();
        }

        public int NewComputerId()
        {
            lock (random)
            {
                return random.Next(1, int.MaxValue);
            }
        }

        public int DecodeTriggerCode(int code1, int code2, int computerId, int machineCode, ref int value)
        {
            // The stand-in accepts no trigger code.
            value = 0;
            return 0;
        }

        public int VerifyCode(int code, int edition)
        {
            // The stand-in accepts no code.
            return 0;
        }

        public int GetIntField(int field)
        {
            int value;
            return FieldReadable(field) && intFields.TryGetValue(field, out value) ? value : 0;
        }

        public void SetIntField(int field, int value)
        {
            if (FieldWritable(field) == 0)
            {
                intFields[field] = value;
                dirty = true;
            }
        }

        public string GetStringField(int field)
        {
            string value;
            return FieldReadable(field) && stringFields.TryGetValue(field, out value) ? value : "";
        }

        public void SetStringField(int field, string value)
        {
            if (FieldWritable(field) == 0)
            {
                stringFields[field] = value ?? "";
                dirty = true;
            }
        }

        public int StampDateField(int field)
        {
            int code = FieldWritable(field);
            if (code != 0)
            {
                return code;
            }
            dateFields[field] = DateTime.UtcNow;
            dirty = true;
            lastErrorCode = 0;
            return 0;
        }

        public int GetDateFieldDays(int field)
        {
            DateTime date;
            if (!FieldReadable(field) || !dateFields.TryGetValue(field, out date))
            {
                return 0;
            }
            return (int)(DateTime.UtcNow - date).TotalDays;
        }

        public void SetStatus(int slot, int value)
        {
            if (RequireOpen() == 0)
            {
                statusWords[slot] = value;
                dirty = true;
            }
        }

        public int GetStatus(int slot)
        {
            int value;
            return isOpen && statusWords.TryGetValue(slot, out value) ? value : 0;
        }

        private int Fail(int code)
        {
            lastErrorCode = code;
            Error?.Invoke();
            return code;
        }

        private int RequireOpen()
        {
            return isOpen ? 0 : Fail(5);
        }

        private int FieldWritable(int field)
        {
            int code = RequireOpen();
            if (code == 0 && (field < 0 || field >= fieldCount))
            {
                code = Fail(6);
            }
            return code;
        }

        // Reading a closed file gives the default quietly; a bad field number raises Error.
        private bool FieldReadable(int field)
        {
            if (!isOpen)
            {
                return false;
            }
            if (field < 0 || field >= fieldCount)
            {
                Fail(6);
                return false;
            }
            return true;
        }

        private bool TryParseExpiry(out DateTime expiry)
        {
            return DateTime.TryParse(expiryText, CultureInfo.CurrentCulture, DateTimeStyles.None, out expiry);
        }

        private void Reset()
        {
            isOpen = false;
            dirty = false;
            fileName = "";
            clockWasTurnedBack = false;
            productLevel = 0;
            licenseType = "";
            expiryText = "";
            created = DateTime.MinValue;
            lastUsed = DateTime.MinValue;
            computerName = "";
            statusWords.Clear();
            intFields.Clear();
            stringFields.Clear();
            dateFields.Clear();
        }

        private int CreateNew(string path)
        {
            created = DateTime.UtcNow;
            lastUsed = created;
            computerName = Environment.MachineName;
            return Write(path);
        }

        private int Read(string path)
        {
            string[] lines;
            try
            {
                lines = File.ReadAllLines(path, Encoding.UTF8);
            }
            catch (Exception e) when (e is FileNotFoundException || e is DirectoryNotFoundException)
            {
                return 1;
            }
            catch (Exception e) when (IsFileError(e))
            {
                return 2;
            }
            if (lines.Length == 0 || lines[0] != Header)
            {
                return 2;
            }

            int type = 0;
            string product = productId;
            for (int i = 1; i < lines.Length; i++)
            {
                string line = lines[i];
                if (line.Length == 0)
                {
                    continue;
                }
                int eq = line.IndexOf('=');
                string value;
                if (eq <= 0 || !TryUnescape(line.Substring(eq + 1), out value) || !ReadEntry(line.Substring(0, eq), value, ref type, ref product))
                {
                    return 2;
                }
            }
            if (type != (int)fileType)
            {
                return 3;
            }
            productId = product;
            return 0;
        }

        private bool ReadEntry(string key, string value, ref int type, ref string product)
        {
            int number;
            switch (key)
            {
                case "type": return TryInt(value, out type);
                case "product": product = value; return true;
                case "level": return TryInt(value, out productLevel);
                case "licencetype": licenseType = value; return true;
                case "expiry": expiryText = value; return true;
                case "created": return TryDate(value, out created);
                case "lastused": return TryDate(value, out lastUsed);
                case "computer": computerName = value; return true;
                // The caller's ApplicationData is what gets saved; the stored one is only checked.
                case "appdata": return TryInt(value, out number);
            }

            int dot = key.IndexOf('.');
            if (dot <= 0 || !TryInt(key.Substring(dot + 1), out number))
            {
                return false;
            }
            int intValue;
            DateTime date;
            switch (key.Substring(0, dot))
            {
                case "status":
                    if (!TryInt(value, out intValue))
                    {
                        return false;
                    }
                    statusWords[number] = intValue;
                    return true;
                case "int":
                    if (!TryInt(value, out intValue))
                    {
                        return false;
                    }
                    intFields[number] = intValue;
                    return true;
                case "string":
                    stringFields[number] = value;
                    return true;
                case "date":
                    if (!TryDate(value, out date))
                    {
                        return false;
                    }
                    dateFields[number] = date;
                    return true;
                default:
                    return false;
            }
        }

        private int Write(string path)
        {
            if (openFlags != SKLFOPENFLAGS.ReadWrite)
            {
                return 4;
            }
            DateTime now = DateTime.UtcNow;
            DateTime stamp = lastUsed > now ? lastUsed : now;

            var text = new StringBuilder();
            text.Append(Header).Append('\n');
            AppendEntry(text, "type", ((int)fileType).ToString(CultureInfo.InvariantCulture));
            AppendEntry(text, "product", productId);
            AppendEntry(text, "level", productLevel.ToString(CultureInfo.InvariantCulture));
            AppendEntry(text, "licencetype", licenseType);
            AppendEntry(text, "expiry", expiryText);
            AppendEntry(text, "created", created.Ticks.ToString(CultureInfo.InvariantCulture));
            AppendEntry(text, "lastused", stamp.Ticks.ToString(CultureInfo.InvariantCulture));
            AppendEntry(text, "computer", computerName);
            AppendEntry(text, "appdata", applicationData.ToString(CultureInfo.InvariantCulture));
            foreach (var pair in statusWords)
            {
                AppendEntry(text, "status." + pair.Key.ToString(CultureInfo.InvariantCulture), pair.Value.ToString(CultureInfo.InvariantCulture));
            }
            foreach (var pair in intFields)
            {
                AppendEntry(text, "int." + pair.Key.ToString(CultureInfo.InvariantCulture), pair.Value.ToString(CultureInfo.InvariantCulture));
            }
            foreach (var pair in stringFields)
            {
                AppendEntry(text, "string." + pair.Key.ToString(CultureInfo.InvariantCulture), pair.Value);
            }
            foreach (var pair in dateFields)
            {
                AppendEntry(text, "date." + pair.Key.ToString(CultureInfo.InvariantCulture), pair.Value.Ticks.ToString(CultureInfo.InvariantCulture));
            }

            try
            {
                File.WriteAllText(path, text.ToString(), new UTF8Encoding(false));
            }
            catch (Exception e) when (IsFileError(e))
            {
                return 4;
            }
            lastUsed = stamp;
            dirty = false;
            return 0;
        }

        private static bool IsFileError(Exception e)
        {
            return e is IOException || e is UnauthorizedAccessException || e is ArgumentException
                || e is NotSupportedException || e is System.Security.SecurityException;
        }

        private static void AppendEntry(StringBuilder text, string key, string value)
        {
            text.Append(key).Append('=');
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    text.Append("\\\\");
                }
                else if (c == '\n')
                {
                    text.Append("\\n");
                }
                else if (c == '\r')
                {
                    text.Append("\\r");
                }
                else
                {
                    text.Append(c);
                }
            }
            text.Append('\n');
        }

        private static bool TryUnescape(string text, out string value)
        {
            value = null;
            var result = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c != '\\')
                {
                    result.Append(c);
                    continue;
                }
                if (++i == text.Length)
                {
                    return false;
                }
                switch (text[i])
                {
                    case '\\': result.Append('\\'); break;
                    case 'n': result.Append('\n'); break;
                    case 'r': result.Append('\r'); break;
                    default: return false;
                }
            }
            value = result.ToString();
            return true;
        }

        private static bool TryInt(string text, out int value)
        {
            return int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value);
        }

        private static bool TryDate(string text, out DateTime value)
        {
            long ticks;
            value = DateTime.MinValue;
            if (!long.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out ticks) || ticks > DateTime.MaxValue.Ticks)
            {
                return false;
            }
            value = new DateTime(ticks, DateTimeKind.Utc);
            return true;
        }
    }
}
