using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SKCLNET;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// The main window's jobs, on MainForm as Program.Main builds it.
	/// </summary>
	public class MainFormTests : IDisposable
	{
		/// <summary>
		/// Each test gets its own folder for licence files, reports and scripts; Dispose deletes it
		/// with everything in it.
		/// </summary>
		private readonly string folder = Ui.TempFolder();

		public void Dispose()
		{
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// Opens the window on one program whose licence folder does not exist (an existing one
		/// can't be listed: its search pattern is a hidden string), then gives the tab the files
		/// that PopulateFileList builds from a listing: one activated, one not.
		/// </summary>
		private MainForm OpenWithFiles()
		{
			Ui.Programs(new[] { "demo", "Demo", Path.Combine(folder, "missing"), folder });
			var dialogs = new System.Collections.Generic.List<Form>();
			MainForm form = Ui.Open(out dialogs);
			string[] names = { "a.lic", "b.lic" };
			// Only the first file, a.lic, is activated, so its row shows a different picture from
			// b.lic's.
			var files = names.Select((n, i) => LicenceFile(form, n, i == 0)).ToArray();
			files[0].FolderPath = folder;
			// The four fields are set together, bypassing PopulateFileList: fileCount has to match
			// the two arrays, and selectedIndex 0 selects a.lic.
			Ui.Set(form, "fileNames", names);
			Ui.Set(form, "files", files);
			Ui.Set(form, "fileCount", 2);
			Ui.Set(form, "selectedIndex", 0);
			return form;
		}

		private ProtectedFile LicenceFile(MainForm form, string name, bool activated)
		{
			// The file is created if missing, gets status 0 as its activation flag and string
			// field 2 as its licensee, and is closed before ProtectedFile opens it again.
			var lf = new LFile { CreateIfMissing = true, OpenFlags = SKLFOPENFLAGS.ReadWrite, FileType = SKLFTYPES.Standard, FieldCount = 16, ProductId = "ACME-TOOL-PRO" };
			lf.OpenFile(Path.Combine(folder, name));
			lf.SetStatus(0, activated ? 1 : 0);
			lf.SetStringField(2, "Jane Doe");
			// Thirty days ahead, so the file is not expired.
			lf.ExpiryText = DateTime.Now.AddDays(30).ToString();
			lf.Save();
			lf.Close();
			// 525 is the same app value that the ProtectedFileTests licence files carry as
			// appdata.
			return new ProtectedFile(folder, name, form, false, 525);
		}

		[Fact]
		public void WindowShowsATabPerInstalledProgram()
		{
			// "three" has no install folder and gets no tab. Each tab's text is the display name
			// followed by the fixed DisplayVersion "2.1".
			Ui.Programs(new[] { "one", "First", Path.Combine(folder, "none"), "" }, new[] { "three", "Third", "", "" }, new[] { "two", "Second", Path.Combine(folder, "none"), "" });
			var dialogs = new System.Collections.Generic.List<Form>();
			MainForm form = Ui.Open(out dialogs);

			var tabs = Ui.Get<TabControl>(form, "tabControl");
			Assert.Empty(dialogs);
			Assert.Equal(new[] { "First2.1", "Second2.1" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
			Assert.Equal(0, Ui.Get<DataGridView>(form, "fileGrid").Rows.Count);
			Assert.False(Ui.Get<Button>(form, "exportButton").Enabled);
			// The log entry holds the tag, a tab, the display name and then the key name.
			Assert.Contains("ProductSelect\tFirstone", Ui.LastLogLine());

			// A tab chosen without a click, by the keyboard or in code, loads that tab too.
			tabs.SelectedIndex = 1;
			Assert.Contains("ProductSelect\tSecondtwo", Ui.LastLogLine());
			form.Dispose();
		}

		[Fact]
		public void WindowWithNoProgramSaysSoAndBuildsNoTab()
		{
			Ui.Programs();
			var dialogs = new System.Collections.Generic.List<Form>();
			MainForm form = Ui.Open(out dialogs);

			// With no program, the only window is the message saying so.
			Assert.Single(dialogs);
			Assert.Empty(Ui.Get<TabControl>(form, "tabControl").TabPages);
			form.Dispose();
		}

		[Fact]
		public void TabListsItsFilesAndTheDescriptionButtonOpensTheirPage()
		{
			MainForm form = OpenWithFiles();
			// The flag is set before UpdateControlStates, which then copies the file list to the
			// clipboard.
			Ui.Set(form, "copyToClipboard", true);
			Ui.Call(form, "UpdateControlStates");

			var grid = Ui.Get<DataGridView>(form, "fileGrid");
			var pictures = Ui.Get<PictureBox[]>(form, "slabPictures");
			Assert.Equal(2, grid.Rows.Count);
			Assert.Equal("a.lic", grid.Rows[0].Cells[0].Value);
			// Activated rows show slabPictures[0] and the other row shows slabPictures[3], both as
			// the same Image instances.
			Assert.Same(pictures[0].Image, grid.Rows[0].Cells[1].Value);
			Assert.Same(pictures[3].Image, grid.Rows[1].Cells[1].Value);
			Assert.True(grid.Rows[0].Selected);
			Assert.True(Ui.Get<Button>(form, "importButton").Visible);
			Assert.Contains("b.lic", Clipboard.GetText());

			// Column 3 is the description button and row 1 is b.lic. A click on column 0 opens
			// nothing.
			var dialogs = Ui.Dismissing(() => Ui.Call(form, "fileGrid_CellContentClick", grid, new DataGridViewCellEventArgs(3, 1)));
			var page = Assert.IsType<PageEditorForm>(Assert.Single(dialogs));
			Assert.Equal("b.lic", page.pageName);
			Assert.Contains("Jane Doe", page.titleText);
			Assert.Contains(Path.Combine(folder, "b.lic"), page.bodyText);
			Assert.Empty(Ui.Dismissing(() => Ui.Call(form, "fileGrid_CellContentClick", grid, new DataGridViewCellEventArgs(0, 1))));
			form.Dispose();
		}

		[Fact]
		public void ExportWritesTheActiveTabsReport()
		{
			MainForm form = OpenWithFiles();
			// The report's file name is the folder, the program and the time, joined by hidden
			// strings: a culture whose dates have no slashes makes it a file in the chosen folder.
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				string chosen = Path.Combine(folder, "out");
				// A good export ends in exactly one window.
				Assert.Single(Ui.Dismissing(() => Ui.Call(form, "ExportReport", chosen)));
				// The report file starts with the chosen path plus the display name, so "out" and
				// "Demo" give outDemo… in the test folder.
				string report = File.ReadAllText(Directory.GetFiles(folder, "outDemo*").Single());
				Assert.Contains("Demo", report);
				Assert.Contains("Licensee: Jane Doe", report);
				// The report covers every file of the tab, not only the selected a.lic.
				Assert.Contains("File: " + Path.Combine(folder, "b.lic"), report);
				Assert.Contains("ExportInfo", Ui.LastLogLine());

				// A folder that can't be written shows the error and leaves no report.
				Assert.Single(Ui.Dismissing(() => Ui.Call(form, "ExportReport", Path.Combine(folder, "no", "such"))));
				Assert.Empty(Directory.GetFiles(Path.Combine(folder), "noDemo*"));
			}
			finally
			{
				// Restored in finally so the culture set here never leaks into other tests.
				Thread.CurrentThread.CurrentCulture = culture;
			}
			form.Dispose();
		}

		[Fact]
		public void ProfilePlayAndImportButtonsRunTheirJobs()
		{
			MainForm form = OpenWithFiles();
			Ui.Call(form, "UpdateControlStates");

			Assert.IsType<ProfileSelectionForm>(Assert.Single(Ui.Dismissing(Ui.Get<Button>(form, "profileButton").PerformClick)));

			// The publisher names the player's source: here the licence folder.
			Assert.IsType<PlayerForm>(Assert.Single(Ui.Dismissing(() => Ui.Call(form, "playButton_Click", null, EventArgs.Empty))));

			var import = Ui.Get<Button>(form, "importButton");
			// The shortcut is named after the last part of the publisher value, here the test
			// folder.
			string shortcut = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), Path.GetFileName(folder) + ".url");
			Assert.Empty(Ui.Dismissing(import.PerformClick));
			Assert.True(File.Exists(shortcut));
			// A successful import hides the button. A failed one leaves it visible.
			Assert.False(import.Visible);
			// The desktop is shared outside the test folder, so the shortcut is removed here.
			File.Delete(shortcut);
			form.Dispose();
		}

		[Fact]
		public void PlayAndImportShowTheirErrors()
		{
			// The publisher points to a folder that doesn't exist, so play fails and logs that
			// path.
			Ui.Programs(new[] { "demo", "Demo", Path.Combine(folder, "missing"), Path.Combine(folder, "gone") });
			var dialogs = new System.Collections.Generic.List<Form>();
			MainForm form = Ui.Open(out dialogs);
			Ui.Set(form, "files", new[] { LicenceFile(form, "a.lic", true) });
			Ui.Set(form, "selectedIndex", 0);

			// The error window is matched by its type name.
			Assert.Equal("MessageBoxForm", Assert.Single(Ui.Dismissing(() => Ui.Call(form, "playButton_Click", null, EventArgs.Empty))).GetType().Name);
			Assert.Contains("ActivateError", Ui.LastLogLine());
			Assert.Contains(Path.Combine(folder, "gone"), Ui.LastLogLine());

			var import = Ui.Get<Button>(form, "importButton");
			Assert.Single(Ui.Dismissing(() => Ui.Call(form, "importButton_Click", null, EventArgs.Empty)));
			Assert.True(import.Visible);
			form.Dispose();
		}

		[Fact]
		public void LogoDoubleClickRebuildsTheTabAndTitleClickStartsTheTitle()
		{
			MainForm form = OpenWithFiles();
			string logged = Ui.LastLogLine();
			// A double-click clears copyToClipboard and files, then loads the tab again and logs
			// it again.
			Ui.Raise(Ui.Get<PictureBox>(form, "logoPictureBox"), "OnDoubleClick");
			Assert.False(Ui.Get<bool>(form, "copyToClipboard"));
			Assert.Null(Ui.Get<ProtectedFile[]>(form, "files"));
			Assert.Contains("ProductSelect\tDemodemo", Ui.LastLogLine());

			string started = Path.Combine(folder, "started");
			string script = Path.Combine(folder, "title.sh");
			// The script leaves a marker file. The title starts as a separate process, so the test
			// polls for up to 5 s (50 × 100 ms).
			File.WriteAllText(script, "#!/bin/sh\ntouch " + started + "\n");
			// Without the execute bit the script could not be started directly.
			System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
			Ui.Get<Label>(form, "titleLabel").Text = script;
			Ui.Raise(Ui.Get<PictureBox>(form, "titlePictureBox"), "OnClick");
			for (int i = 0; i < 50 && !File.Exists(started); i++) Thread.Sleep(100);
			Assert.True(File.Exists(started));
			form.Dispose();
		}

		[Fact]
		public void ExitLogsAndStopsTheFiles()
		{
			MainForm form = OpenWithFiles();
			var files = Ui.Get<ProtectedFile[]>(form, "files");
			// Exit closes the window itself, so there is no Dispose here.
			Ui.Get<Button>(form, "exitButton").PerformClick();
			Assert.Contains("ExitProgram", Ui.LastLogLine());
			Assert.False(files[0].IsOpen);
			Assert.False(files[1].IsOpen);
		}

		[Fact]
		public void ActivationFlowReportsAndStartEndsTheProgram()
		{
			MainForm form = OpenWithFiles();
			Assert.Single(Ui.Dismissing(() => form.Report(4, "write failed")));
			// The entry holds the key name, the code and the text, joined after the tab.
			Assert.Contains("LicenceError\tdemo4write failed", Ui.LastLogLine());

			Assert.Single(Ui.Dismissing(form.Start));
			Assert.Contains("ExitProgram", Ui.LastLogLine());
			// Start shows one window, logs the exit and leaves the form hidden.
			Assert.False(form.Visible);
		}
	}
}
