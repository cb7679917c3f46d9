// The one-call helpers that ProtectedFile calls: each wraps a single BCL call or a single LFile member.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using SKCLNET;

namespace App
{
  // Application

  internal static class AppTerminator
  {
    internal static void Invoke () { Application.Exit (); }
  }

  // BCL calls

  internal static class InstanceHolder055
  {
    internal static string Invoke (string a, string b) { return string.Concat (a, b); }
  }

  internal static class InstanceHolder102
  {
    internal static string Invoke (string a, string b, string c) { return string.Concat (a, b, c); }
  }

  internal static class InstanceHolder054
  {
    internal static string Invoke (string[] values) { return string.Concat (values); }
  }

  internal static class SingletonHolder035
  {
    internal static bool Invoke (string a, string b) { return string.Equals (a, b); }
  }

  internal static class InstanceHolder004
  {
    internal static bool Invoke (string a, string b) { return a != b; }
  }

  internal static class Holder34
  {
    internal static bool Invoke (string text) { return string.IsNullOrEmpty (text); }
  }

  internal static class InstanceHolder088
  {
    internal static bool Call (string text, string prefix) { return text.StartsWith (prefix); }
  }

  internal static class StringSplitter
  {
    internal static string[] Call (string text, string[] separators, StringSplitOptions options) { return text.Split (separators, options); }
  }

  internal static class Holder40
  {
    internal static string[] Call (string text, char[] separators, int count) { return text.Split (separators, count); }
  }

  internal static class InstanceHolder046
  {
    internal static DateTime Invoke () { return DateTime.Now; }
  }

  internal static class InstanceHolder071
  {
    internal static DateTime Invoke (ref DateTime time, int minutes) { return time.AddMinutes (minutes); }
  }

  internal static class SingletonHolder019
  {
    internal static DateTime Invoke (double oaDate) { return DateTime.FromOADate (oaDate); }
  }

  internal static class InstanceHolder017
  {
    internal static long Invoke (ref DateTime time) { return time.Ticks; }
  }

  internal static class SingletonHolder123
  {
    internal static DateTime Invoke (long ticks) { return new DateTime (ticks); }
  }

  // ProtectedFile.OnStatusChanged relies on the value passed in being kept when the text does not parse.
  internal static class InstanceHolder037
  {
    internal static bool Invoke (string text, ref long value)
    {
      long parsed;
      if (!long.TryParse (text, out parsed))
        return false;
      value = parsed;
      return true;
    }
  }

  internal static class SingletonHolder106
  {
    internal static bool Invoke (string text, ref int value) { return int.TryParse (text, out value); }
  }

  internal static class TicksToText
  {
    internal static string Invoke (ref long value) { return value.ToString (); }
  }

  internal static class LongToText
  {
    internal static string Invoke (ref bool value) { return value.ToString (); }
  }

  internal static class Holder83
  {
    internal static string Invoke (ref int value) { return value.ToString (); }
  }

  internal static class SingletonHolder037
  {
    internal static string Invoke (ref uint value) { return value.ToString (); }
  }

  internal static class InstanceHolder096
  {
    internal static string Invoke (ref double value, string format, CultureInfo culture) { return value.ToString (format, culture); }
  }

  internal static class Holder74
  {
    internal static CultureInfo Invoke (string name) { return new CultureInfo (name); }
  }

  internal static class SingletonHolder008
  {
    internal static string Invoke (string folder, string fileName) { return Path.Combine (folder, fileName); }
  }

  internal static class InstanceHolder139
  {
    internal static Dictionary<string, int> Invoke (int capacity) { return new Dictionary<string, int> (capacity); }
  }

  internal static class SingletonHolder116
  {
    internal static void Invoke (Dictionary<string, int> table, string key, int value) { table[key] = value; }
  }

  internal static class Holder48
  {
    internal static bool Invoke (Dictionary<string, int> table, string key, ref int index) { return table.TryGetValue (key, out index); }
  }

  // LFile members

  internal static class NativeFileFunctions
  {
    internal static int Call (LFile lf, int apiVersion) { return lf.InitLibrary (apiVersion); }
  }

  internal static class Holder80
  {
    internal static void Call (LFile lf, SKLFOPENFLAGS flags) { lf.OpenFlags = flags; }
  }

  internal static class SingletonHolder002
  {
    internal static void Call (LFile lf, string productId) { lf.ProductId = productId; }
  }

  internal static class SingletonHolder134
  {
    internal static string Call (LFile lf) { return lf.ProductId; }
  }

  internal static class SingletonHolder005
  {
    internal static void Call (LFile lf, SKLFTYPES type) { lf.FileType = type; }
  }

  internal static class SingletonHolder068
  {
    internal static void Call (LFile lf, bool value) { lf.CreateIfMissing = value; }
  }

  internal static class InstanceHolder090
  {
    internal static void Call (LFile lf, int minutes) { lf.ClockToleranceMinutes = minutes; }
  }

  internal static class NativeSetterFive
  {
    internal static void Call (LFile lf, int count) { lf.FieldCount = count; }
  }

  internal static class Holder76
  {
    internal static void Call (LFile lf, int value) { lf.ApplicationData = value; }
  }

  internal static class SingletonHolder097
  {
    internal static void Call (LFile lf, LFile.__Delegate_StatusChanged handler) { lf.StatusChanged += handler; }
  }

  internal static class SingletonHolder117
  {
    internal static void Call (LFile lf, LFile.__Delegate_Error handler) { lf.Error += handler; }
  }

  internal static class Holder65
  {
    internal static void Call (LFile lf, LFile.__Delegate_ClockTurnedBack handler) { lf.ClockTurnedBack += handler; }
  }

  internal static class Holder46
  {
    internal static int Call (LFile lf, string path) { return lf.OpenFile (path); }
  }

  internal static class SingletonHolder024
  {
    internal static string Call (LFile lf) { return lf.FileName; }
  }

  internal static class InstanceHolder137
  {
    internal static string Call (LFile lf) { return lf.CreationDate; }
  }

  internal static class InstanceHolder065
  {
    internal static string Call (LFile lf) { return lf.LastAccessDate; }
  }

  internal static class DetailReaderA
  {
    internal static string Call (LFile lf) { return lf.ExpiryText; }
  }

  internal static class Holder39
  {
    internal static void Call (LFile lf, string text) { lf.ExpiryText = text; }
  }

  internal static class InstanceHolder084
  {
    internal static string Call (LFile lf) { return lf.FileTypeName; }
  }

  internal static class DetailReaderB
  {
    internal static string Call (LFile lf) { return lf.LibraryVersion; }
  }

  internal static class Holder69
  {
    internal static string Call (LFile lf) { return lf.ComputerName; }
  }

  internal static class NativeDateReader
  {
    internal static double Call (LFile lf) { return lf.ExpiryDateValue; }
  }

  internal static class ExpiryFlagReader
  {
    internal static bool Call (LFile lf) { return lf.IsExpired; }
  }

  internal static class InstanceHolder058
  {
    internal static int Call (LFile lf) { return lf.DaysLeft; }
  }

  internal static class Holder86
  {
    internal static bool Call (LFile lf) { return lf.ClockWasTurnedBack; }
  }

  internal static class SingletonHolder063
  {
    internal static string Call (LFile lf) { return lf.LicenseType; }
  }

  internal static class InstanceHolder066
  {
    internal static void Call (LFile lf, string type) { lf.LicenseType = type; }
  }

  internal static class SingletonHolder112
  {
    internal static int Call (LFile lf) { return lf.ProductLevel; }
  }

  internal static class InstanceHolder019
  {
    internal static int Call (LFile lf) { return lf.LastErrorCode; }
  }

  internal static class SingletonHolder087
  {
    internal static string Call (LFile lf) { return lf.LastErrorText; }
  }

  internal static class SingletonHolder016
  {
    internal static int Call (LFile lf) { return lf.Save (); }
  }

  internal static class InstanceHolder069
  {
    internal static void Call (LFile lf) { lf.Flush (); }
  }

  internal static class FileCloser
  {
    internal static void Call (LFile lf) { lf.Close (); }
  }

  internal static class InstanceHolder068
  {
    internal static int Call (LFile lf) { return lf.NewComputerId (); }
  }

  internal static class NativeCountReader
  {
    internal static int Call (LFile lf) { return lf.MachineCode; }
  }

  internal static class InstanceHolder119
  {
    internal static void Call (LFile lf, int code) { lf.EditionCode = code; }
  }

  internal static class SingletonHolder043
  {
    internal static int Call (LFile lf, int code1, int code2, int computerId, int machineCode, ref int value) { return lf.DecodeTriggerCode (code1, code2, computerId, machineCode, ref value); }
  }

  internal static class Holder35
  {
    internal static int Call (LFile lf, int code, int edition) { return lf.VerifyCode (code, edition); }
  }

  internal static class SingletonHolder070
  {
    internal static int Call (LFile lf, int field) { return lf.GetIntField (field); }
  }

  internal static class InstanceHolder059
  {
    internal static void Call (LFile lf, int field, int value) { lf.SetIntField (field, value); }
  }

  internal static class SingletonHolder142
  {
    internal static string Call (LFile lf, int field) { return lf.GetStringField (field); }
  }

  internal static class SingletonHolder047
  {
    internal static void Call (LFile lf, int field, string value) { lf.SetStringField (field, value); }
  }

  internal static class InstanceHolder028
  {
    internal static int Call (LFile lf, int field) { return lf.StampDateField (field); }
  }

  internal static class Holder53
  {
    internal static int Call (LFile lf, int field) { return lf.GetDateFieldDays (field); }
  }

  internal static class InstanceHolder030
  {
    internal static void Call (LFile lf, int slot, int value) { lf.SetStatus (slot, value); }
  }

  internal static class InstanceHolder072
  {
    internal static int Call (LFile lf, int slot) { return lf.GetStatus (slot); }
  }
}
