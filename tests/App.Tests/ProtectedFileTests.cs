using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace App.Tests
{
	public class ProtectedFileTests : IDisposable
	{
		private const string FileName = "prog.lic";
		/// <summary>
		/// A fresh folder per test keeps each licence file and its counters separate.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "pf-" + Guid.NewGuid());
		private readonly RecordingFlow flow = new RecordingFlow();
		/// <summary>
		/// This is stored in string 8 as ticks, and StartTime gives it back as that time's text.
		/// </summary>
		private readonly long lastConsumption = new DateTime(2024, 3, 1, 12, 0, 0).Ticks;

		public ProtectedFileTests()
		{
			Directory.CreateDirectory(folder);
		}

		public void Dispose()
		{
			Directory.Delete(folder, true);
		}

		private string LicencePath
		{
			get { return Path.Combine(folder, FileName); }
		}

		// A licence file in the stand-in's format; the user flag (string 1) is "" as the hidden flag text.
		private void WriteLicence(string product, int activated, DateTime expiry, DateTime lastUsed, params string[] fields)
		{
			// lastused is compared against the UTC clock: a value after now marks the clock
			// invalid.
			var lines = new List<string> { "SKLF 1", "type=1", "product=" + product, "level=0", "licencetype=T",
				"expiry=" + expiry.ToString(), "created=" + DateTime.UtcNow.AddDays(-30).Ticks, "lastused=" + lastUsed.Ticks,
				"computer=PC", "appdata=525", "status.0=" + activated, "string.1=", "string.2=Jane Doe",
				"string.8=" + lastConsumption };
			lines.AddRange(fields);
			File.WriteAllLines(LicencePath, lines);
		}

		private void WriteUsable(string product, params string[] fields)
		{
			// Usable means activated, ten days before expiry and last used an hour ago.
			WriteLicence(product, 1, DateTime.Now.AddDays(10), DateTime.UtcNow.AddHours(-1), fields);
		}

		private ProtectedFile Open()
		{
			return new ProtectedFile(folder, FileName, flow, false, 525);
		}

		private string Stored(string key)
		{
			// Gives null when the key is absent, as int.4 is before the fifth failure.
			return File.ReadAllLines(LicencePath).Where(l => l.StartsWith(key + "=")).Select(l => l.Substring(key.Length + 1)).FirstOrDefault();
		}

		[Fact]
		public void Open_ActivatedFile_CachesItsStateAndIsUsableUntilDisposed()
		{
			DateTime expiry = DateTime.Now.AddDays(10);
			WriteLicence("AB-CD-EF", 1, expiry, DateTime.UtcNow.AddHours(-1), "int.5=777");
			var file = Open();

			Assert.True(file.IsOpen);
			Assert.True(file.IsActivated);
			Assert.Equal("AB-CD-EF", file.ProductId);
			Assert.Equal("T", file.LicenseType);
			// Every licence type name is a hidden string, so the name is "".
			Assert.Equal("", file.LicenseTypeName);
			Assert.Equal(expiry.ToString(), file.ExpiryDate.ToString());
			// DateValue counts whole days left: 10 here, 0 once expired, never negative.
			Assert.Equal(10, file.DateValue);
			Assert.Equal(new DateTime(lastConsumption).ToString(), file.StartTime);
			Assert.True(file.HasLabel());
			Assert.True(file.IsUsable);
			Assert.Empty(flow.Reports);

			file.Dispose();
			Assert.False(file.IsOpen);
			Assert.False(file.IsUsable);
		}

		[Fact]
		public void Open_ExpiredFile_IsNotUsable()
		{
			WriteLicence("AB-CD-EF", 1, DateTime.Now.AddDays(-2), DateTime.UtcNow.AddHours(-1));
			var file = Open();

			Assert.True(file.IsOpen);
			Assert.True(file.IsExpired);
			Assert.Equal(0, file.DateValue);
			Assert.False(file.IsUsable);
			file.Dispose();
		}

		[Fact]
		public void Report_CarriesTheFilesValues()
		{
			WriteUsable("AB-CD-EF");
			var file = Open();
			var report = new FileReport(file);

			Assert.Contains("Licensee: Jane Doe", report.HeaderLines);
			Assert.Contains("Activated: True", report.HeaderLines);
			Assert.Contains("Usable: True", report.HeaderLines);
			Assert.Contains("Remaining days: 10", report.HeaderLines);
			Assert.Contains("File: " + LicencePath, report.DetailLines);
			Assert.Contains("Computer: PC", report.DetailLines);
			Assert.Contains("Product id: AB-CD-EF", report.DetailLines);
			file.Dispose();
		}

		// An empty third segment is the one edition token the table knows (its tokens are hidden
		// strings), so the codes reach the file's code check, which refuses them.
		[Fact]
		public void ApplyActivationCodes_Refused_CountsEachFailureAndBlocksFromTheFifth()
		{
			WriteUsable("AB-CD-", "int.5=777");
			var file = Open();

			for (int attempt = 1; attempt <= 5; attempt++)
			{
				// Attempts 1 to 4 throw with Recoverable false, and from the fifth it is true.
				var error = Assert.Throws<LicenseException>(() => file.ApplyActivationCodes(1234, 5678, false));
				Assert.Equal(attempt >= 5, error.Recoverable);
				// Flush writes the counters so Stored can read them from disk.
				file.Flush();
				Assert.Equal(attempt.ToString(), Stored("int.3"));
				// int.3 counts refusals, and int.4 is written as 1 only from the fifth.
				Assert.Equal(attempt >= 5 ? "1" : null, Stored("int.4"));
			}
			file.Dispose();
		}

		[Fact]
		public void ValidateCodes_Refused_CountsNoFailure()
		{
			WriteUsable("AB-CD-", "int.3=2", "int.5=777");
			var file = Open();

			// Stop writes the file, which shows the count still at 2.
			Assert.False(file.ValidateCodes(1234, 0));
			file.Stop();
			Assert.Equal("2", Stored("int.3"));
		}

		[Fact]
		public void Open_FileUsedInTheFuture_ClockInvalidAndNotUsable()
		{
			WriteLicence("AB-CD-EF", 1, DateTime.Now.AddDays(10), DateTime.UtcNow.AddDays(1));
			var file = Open();

			Assert.True(file.IsOpen);
			Assert.False(file.ClockValid);
			Assert.False(file.IsUsable);
			file.Dispose();
		}

		[Fact]
		public void Open_MissingFile_CreatesANewFileThatIsNotActivated()
		{
			var file = Open();

			Assert.True(File.Exists(LicencePath));
			Assert.True(file.IsOpen);
			Assert.False(file.IsActivated);
			Assert.False(file.IsUsable);
			Assert.Empty(flow.Reports);
			file.Dispose();
		}

		[Fact]
		public void Open_CorruptFile_ReportsBadFormatAndStaysClosed()
		{
			File.WriteAllText(LicencePath, "not a licence\n");
			var file = Open();

			// Code 2 is the only report for a file that can't be parsed.
			Assert.Equal(new[] { 2 }, flow.Reports);
			Assert.False(file.IsOpen);
		}

		[Fact]
		public void ComputerId_NoStoredId_StoresANewIdAndResetsTheFailureCounter()
		{
			WriteUsable("AB-CD-EF", "int.3=4");
			var file = Open();

			// With no int.5 stored, reading the id stores a new non-zero one and sets int.3 from 4
			// back to 0.
			int id = file.ComputerId;
			file.Stop();

			Assert.NotEqual(0, id);
			Assert.Equal(id.ToString(), Stored("int.5"));
			Assert.Equal("0", Stored("int.3"));
		}

		private sealed class RecordingFlow : IActivationFlow
		{
			public readonly List<int> Reports = new List<int>();

			public void Start()
			{
				// A test that reaches Start fails here instead of ending the program.
				throw new InvalidOperationException("Start");
			}

			public void Report(int code, string text)
			{
				Reports.Add(code);
			}

			public void Finish()
			{
			}
		}
	}
}
