/*
 * Main window that shows one tab per entry of an InstalledProgramList and, for the selected tab, a
 * list of ProtectedFile objects built from the files that match a search pattern in that entry's
 * folder. MainForm_Load loads the translations, runs a WMI video device search that sets isPal and
 * rasterLines, builds the program list, creates the tabs and then fills the first one. Every tab
 * change rescans the folder and replaces the shared arrays files, fileNames and fileStates along
 * with fileCount, which the play, import, export and close paths then read. Status texts
 * throughout are passed, with an ActivationMessage code, to AppSettings.ValidateLicense.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Management;
using System.Windows.Forms;

namespace App
{
	public sealed partial class MainForm : System.Windows.Forms.Form, IActivationFlow
	{
		/// <summary>
		/// Filled once in LoadProgramList. Tabs are added in list order, so a tab index is also the
		/// index into this list.
		/// </summary>
		private InstalledProgramList programList;

		/// <summary>
		/// Set only in OnTabChanged. Every programList lookup in this class that is made for the
		/// current tab goes through this index.
		/// </summary>
		int activeTab=0;
		/// <summary>
		/// Number of matching files in the current tab's folder. Finish and ExportReport loop up to
		/// it over files, so it must never exceed files.Length; the fileCount == 0 branch in
		/// PopulateFileList clears the arrays to keep them in step.
		/// </summary>
		int fileCount=0;
		/// <summary>
		/// fileNames, files and fileStates are parallel arrays indexed by the file's position in
		/// the directory listing.
		/// </summary>
		string[] fileNames;
		ProtectedFile[] files;
		/// <summary>
		/// Extra ProtectedFile built from the folder and file name of the entry's uninstall string.
		/// It belongs to the current tab and is disposed on every rescan and in Dispose.
		/// </summary>
		ProtectedFile boundaryFile=null;
		bool[] fileStates;

		/// <summary>
		/// oldestIndex and latestIndex are reset before each scan and then moved to a file's index
		/// while they are still below their table limits.
		/// </summary>
		int oldestIndex=0;
		int latestIndex=0;

		/// <summary>
		/// Index of the last scanned file whose HasLabel() returned true, or the reset value when
		/// no file did. importButton_Click indexes files with it only after its threshold check.
		/// </summary>
		int selectedIndex;

		bool importSucceeded=false;
		bool copyToClipboard=false;
		/// <summary>
		/// rasterLines and isPal are written by DetectVideoStandard and passed to every
		/// ProtectedFile constructor. For that reason the detection must run before the first
		/// PopulateFileList call.
		/// </summary>
		int rasterLines;

		bool isPal;

		/// <summary>
		/// Six picture boxes that CreateSlabPictures fills with the license state images.
		/// </summary>
		private System.Windows.Forms.PictureBox[] slabPictures;
		/// <summary>
		/// The two scale factors and two paddings are read from the constant table when the form is
		/// constructed. ApplyGridFonts uses them only.
		/// </summary>
		private float headerFontScale=ConstantTable.GetFloat(6072);
		private float columnFontScale=ConstantTable.GetFloat(6076);
		private int normalRowPadding=ConstantTable.GetInt(6080);
		private int largeRowPadding=ConstantTable.GetInt(6084);
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gridGroupBox;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.GroupBox imageGroupBox;
		private System.Windows.Forms.Button exitButton;
		private System.Windows.Forms.Button exportButton;
		private System.Windows.Forms.DataGridView fileGrid;
		private System.Windows.Forms.Button profileButton;
		private System.Windows.Forms.PictureBox logoPictureBox;
		private System.Windows.Forms.Button playButton;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
		private System.Windows.Forms.DataGridViewImageColumn pictureColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dateColumn;
		private System.Windows.Forms.DataGridViewButtonColumn descriptionColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn startColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn durationColumn;
		private System.Windows.Forms.Label infoLabel;
		private System.Windows.Forms.Button importButton;
		private System.Windows.Forms.GroupBox titleGroupBox;
		private System.Windows.Forms.PictureBox titlePictureBox;
		private System.Windows.Forms.Label titleLabel;
		private ImageSlot imageSlot2;
		private ImageSlot imageSlot5;
		private ImageSlot imageSlot3;
		private ImageSlot imageSlot4;
		private ImageSlot imageSlot6;
		private ImageSlot imageSlot1;
		private System.Windows.Forms.FlowLayoutPanel imagePanel;

		public MainForm()
		{
			InitializeComponent();
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// Translations must be loaded before MessageText.Translate runs over the form and over
			// the column headers, or those texts stay in their designer form.
			LoadLanguage();
			MessageText.Translate(this);
			TranslateColumnHeaders();
			string version=new ProgramVersion().ToString();
			this.Text=string.Concat(this.Text,StringTable.Get(2427),version);

			AppSettings.ValidateLicense((ActivationMessage)ConstantTable.GetInt(4112), string.Concat(StringTable.Get(6491),version));
			AppSettings.ValidateLicense((ActivationMessage)ConstantTable.GetInt(4116), string.Concat(StringTable.Get(6510),MessageText.ProductVersion,StringTable.Get(6531),MessageText.BuildDate));

			DisplaySettings settings=new DisplaySettings();
			// The large layout only changes the window state here. ApplyGridFonts reads the same
			// setting again to resize the grid fonts.
			if (settings.UseLargeLayout) this.WindowState=(FormWindowState)ConstantTable.GetInt(4120);

			// Must come before LoadProgramList, which leads to PopulateFileList creating
			// ProtectedFile objects with isPal and rasterLines.
			DetectVideoStandard();

			// When the list is empty, LoadProgramList has already asked the application to exit.
			// The form then gets no tabs and the change handler is never wired.
			if (LoadProgramList() == true)
				{
				CreateSlabPictures();
				CreateTabs();

				ApplyGridFonts();

				// A tab chosen by the keyboard or in code fires no Click, so the tab is loaded on
				// SelectedIndexChanged. It is wired only here: Mono raises it when CreateTabs adds
				// the first tab, which would fill the grid before ApplyGridFonts.
				tabControl.SelectedIndexChanged += new System.EventHandler(this.OnTabChanged);

				// force initial tab selection event
				if (tabControl.SelectedIndex == 0)
					{
					// Setting SelectedIndex to the value it already holds raises no
					// SelectedIndexChanged, so with tab 0 already selected the handler is called
					// directly to fill the grid.
					OnTabChanged(tabControl,null);
					}
				else tabControl.SelectedIndex=ConstantTable.GetInt(4124);
				}
		}

		private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Finish stops every ProtectedFile of the current tab. Application.Exit from the other
			// handlers also ends up here, because it raises FormClosing on open forms.
			AppSettings.ValidateLicense((ActivationMessage)ConstantTable.GetInt(4128), string.Concat(StringTable.Get(6536),e.CloseReason));
			Finish();
		}

		private void exitButton_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		private void exportButton_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog dialog=new FolderBrowserDialog();
			// The folder is used only when the dialog result equals the table constant. The dialog
			// is disposed on both paths.
			if((int)dialog.ShowDialog()==ConstantTable.GetInt(4132))
				{
				ExportReport(dialog.SelectedPath);
				}
			dialog.Dispose();
		}

		private void profileButton_Click(object sender, System.EventArgs e)
		{
			ProfileSelectionForm profileForm=new ProfileSelectionForm();
			profileForm.ShowDialog();
			profileForm.Dispose();
		}

		private void OnTabChanged(object sender, System.EventArgs e)
		{
			// Runs for every selection change, including the first one forced from MainForm_Load.
			// The order matters: the old rows are cleared, the arrays are rebuilt for the new tab,
			// and only then do UpdateControlStates and the button checks read fileCount.
			activeTab = tabControl.SelectedIndex;		// get active tab index

			ClearGrid();

			PopulateFileList();

			UpdateControlStates();

			playButton.Enabled = fileCount > ConstantTable.GetInt(4136);
			exportButton.Enabled = fileCount > ConstantTable.GetInt(4140);

			// Passes the display name, key name and file count of the tab. When the scan left
			// files null, a placeholder string from the table is sent instead of the count.
			AppSettings.ValidateLicense((ActivationMessage)ConstantTable.GetInt(4144), string.Concat(
				programList.GetDisplayName(activeTab),
				StringTable.Get(2427),
				programList.GetKeyName(activeTab),
				StringTable.Get(6563),
				files == null ? StringTable.Get(3291) : files.Length.ToString()));
		}

		private void playButton_Click(object sender, System.EventArgs e)
		{
			// The publisher string of the current entry is the player's source path. Nothing runs
			// when it is null or not longer than the table threshold.
			string parent=programList.GetPublisher(activeTab);

			if (parent != null)
				{
				if (parent.Length > ConstantTable.GetInt(4356))
					{
					try
						{
						PlayerForm player=new PlayerForm();

						player.SourcePath=parent;
						player.BackupPath=MessageText.DataPath;
						player.ShowDialog();
						player.Dispose();
						}
					catch (LoaderException ex)
						{
						AppSettings.ValidateLicense((ActivationMessage)ConstantTable.GetInt(4360), string.Concat(StringTable.Get(6777),ex.Category,StringTable.Get(6597),ex.Description,StringTable.Get(6602)));

						string message=string.Concat(MessageText.Translate(ex.Category),StringTable.Get(1157),ex.Description);
						MessageBox.Show(message,MessageText.Translate(StringTable.Get(1160)),(MessageBoxButtons)ConstantTable.GetInt(4388),(MessageBoxIcon)ConstantTable.GetInt(4392));
						}
					catch(Exception ex)
						{
						AppSettings.ValidateLicense((ActivationMessage)ConstantTable.GetInt(4396), string.Concat(StringTable.Get(6792),ex.Message));
						MessageBox.Show(ex.Message,MessageText.Translate(StringTable.Get(1160)),(MessageBoxButtons)ConstantTable.GetInt(4400),(MessageBoxIcon)ConstantTable.GetInt(4404));
						}
					}
				}
		}

		private void importButton_Click(object sender, System.EventArgs e)
		{
			// selectedIndex is reset on every rescan and set only for a labelled file, so this
			// check keeps files[selectedIndex] from being read with the reset value.
			if(selectedIndex >= ConstantTable.GetInt(4408))
				{
				ShortcutWriter shortcutWriter=new ShortcutWriter();
				importSucceeded=shortcutWriter.ImportShortcut(files[selectedIndex].FolderPath);
				// The success flag is turned into 0 or 1 and compared with a table constant, so
				// whether the button stays visible after an attempt depends on that constant.
				importButton.Visible=(importSucceeded ? 1 : 0) == ConstantTable.GetInt(4412);

				if (importSucceeded == false)
					{
					MessageBox.Show(StringTable.Get(6815),StringTable.Get(6892),(MessageBoxButtons)ConstantTable.GetInt(4416),(MessageBoxIcon)ConstantTable.GetInt(4420));
					}
				}
		}

		private void logoPictureBox_DoubleClick(object sender, System.EventArgs e)
		{
			// The flag is changed only for the length of this one forced refresh of the current
			// tab and is then set back from a second constant.
			copyToClipboard=ConstantTable.GetInt(4424) != 0;
			OnTabChanged(sender,e);
			copyToClipboard=ConstantTable.GetInt(4428) != 0;
		}

		public void Start()
		{
			// Shows a translated message and exits the whole application, not just this form.
			AppSettings.ValidateLicense((ActivationMessage)ConstantTable.GetInt(4432), StringTable.Get(6917));

			MessageBox.Show(MessageText.Translate(StringTable.Get(6948)),MessageText.Translate(StringTable.Get(6979)),(MessageBoxButtons)ConstantTable.GetInt(4436),(MessageBoxIcon)ConstantTable.GetInt(4440));
			Application.Exit();
		}

		public void Report(int code, string text)
		{
			// The key name of the current tab is put before the code and the text, so with several
			// programs the passed text shows which one the report came from.
			string message=string.Concat(StringTable.Get(7010), programList.GetKeyName(activeTab), StringTable.Get(7013), code.ToString(), StringTable.Get(2427), text);
			AppSettings.ValidateLicense((ActivationMessage)ConstantTable.GetInt(4472), message);

			MessageBox.Show(string.Concat(StringTable.Get(6714),code.ToString(),StringTable.Get(1157),text),MessageText.Translate(StringTable.Get(7032)),(MessageBoxButtons)ConstantTable.GetInt(4476),(MessageBoxIcon)ConstantTable.GetInt(4480));
		}

		public void Finish()
		{
			// When fileCount is 0, files is null, and the loop does not run.
			for(int i=ConstantTable.GetInt(4484);i < fileCount;i+=ConstantTable.GetInt(4488))
				{
				files[i].Stop();
				}
		}

		/// <summary>
		/// Both kinds of failure only show a message box, so MainForm_Load goes on with the rest of
		/// startup either way.
		/// </summary>
		private void LoadLanguage()
		{
			try
				{
				MessageText.Load(AppResources.TextTable,LanguageSelector.GetLanguage());
				}
			catch(ApplicationException ex)
				{
				string message=string.Concat(ex.Message, StringTable.Get(7059));
				MessageBox.Show(message,StringTable.Get(7122),(MessageBoxButtons)ConstantTable.GetInt(4492),(MessageBoxIcon)ConstantTable.GetInt(4496));
				}
			catch(Exception ex)
				{
				string message=string.Concat(ex.Message, StringTable.Get(7165));
				MessageBox.Show(message,StringTable.Get(7224),(MessageBoxButtons)ConstantTable.GetInt(4500),(MessageBoxIcon)ConstantTable.GetInt(4504));
				}
		}

		/// <summary>
		/// The fonts are derived from the grid's own font: the size is multiplied by
		/// headerFontScale for the first chosen column and by columnFontScale for the other two.
		/// The padding is set on RowTemplate, so it only affects rows added later, which is why
		/// this runs before the first fill.
		/// </summary>
		private void ApplyGridFonts()
		{
			DisplaySettings settings=new DisplaySettings();
			if (settings.UseLargeLayout)
				{
				Font gridFont=fileGrid.Font;
				Font headerfont=new Font(gridFont.FontFamily,gridFont.Size*headerFontScale);
				Font columnfont=new Font(gridFont.FontFamily,gridFont.Size*columnFontScale);
				fileGrid.Columns[ConstantTable.GetInt(4508)].DefaultCellStyle.Font=headerfont;
				fileGrid.Columns[ConstantTable.GetInt(4512)].DefaultCellStyle.Font=columnfont;
				fileGrid.Columns[ConstantTable.GetInt(4516)].DefaultCellStyle.Font=columnfont;

				fileGrid.RowTemplate.DefaultCellStyle.Padding=new Padding(ConstantTable.GetInt(4520),largeRowPadding,ConstantTable.GetInt(4524),largeRowPadding);
				}
			else
				{
				fileGrid.RowTemplate.DefaultCellStyle.Padding=new Padding(ConstantTable.GetInt(4528),normalRowPadding,ConstantTable.GetInt(4532),normalRowPadding);
				}
		}

		/// <summary>
		/// Application.Exit does not return early. This method still returns its table value, and
		/// MainForm_Load uses it to skip building the tabs.
		/// </summary>
		private bool LoadProgramList()
		{
			programList=new InstalledProgramList();
			int count=programList.Count;
			AppSettings.ValidateLicense((ActivationMessage)ConstantTable.GetInt(4536),string.Concat(StringTable.Get(7263),count.ToString()));
			if (programList.Count == 0)
				{
				MessageBox.Show(string.Concat(MessageText.Translate(StringTable.Get(7278)), MessageText.Translate(StringTable.Get(7301))),MessageText.Translate(StringTable.Get(7334)),(MessageBoxButtons)ConstantTable.GetInt(4540),(MessageBoxIcon)ConstantTable.GetInt(4544));
				Application.Exit();
				return ConstantTable.GetInt(4548) != 0;
				}
			else return ConstantTable.GetInt(4552) != 0;
		}

		private void PopulateFileList()
		{
			string parent=programList.GetKeyName(activeTab);
			string displayName=programList.GetDisplayName(activeTab);
			string installFolder=programList.GetExecutablePath(activeTab);

			// The folder comes from the entry's executable path. A missing folder skips the scan
			// and leaves fileCount at its reset value.
			DirectoryInfo dirinfo=new DirectoryInfo(installFolder);

			fileCount=ConstantTable.GetInt(4556);

			oldestIndex=ConstantTable.GetInt(4560);
			latestIndex=ConstantTable.GetInt(4564);
			selectedIndex=ConstantTable.GetInt(4568);
			// The previous tab's boundary file is released before any early exit, so it never
			// outlives its tab.
			if (boundaryFile != null) boundaryFile.Dispose();
			boundaryFile=null;

			if (dirinfo.Exists ==true)		// check if directory exists
				{
				// The search pattern comes from the string table. Files are taken in the order
				// GetFiles returns them, and that order sets every index used below.
				FileInfo[] fileinfo=dirinfo.GetFiles(StringTable.Get(7351));

				fileCount=fileinfo.Length;

				// The arrays are only replaced when files are found, and the old ProtectedFile
				// instances are disposed first, here or in the fileCount == 0 branch below.
				if (fileCount > ConstantTable.GetInt(4572))
					{
					// The old instances must be disposed before the arrays are replaced, because
					// after the reassignment nothing refers to them any more.
					if (files != null) foreach (ProtectedFile old in files) if (old != null) old.Dispose();
					fileNames = new string[fileCount];
					files = new ProtectedFile[fileCount];
					fileStates = new bool[fileCount];

					for (int i = ConstantTable.GetInt(4576); i < fileCount; i += ConstantTable.GetInt(4596))
						{
						fileStates[i] = ConstantTable.GetInt(4580) != 0;
						fileNames[i] = fileinfo[i].Name;

						// Each file gets the folder, its name, this form, and the video settings
						// found at startup. FolderPath and DisplayName are filled in after
						// construction.
						files[i]=new ProtectedFile(installFolder,fileNames[i],this,isPal,rasterLines);
						files[i].FolderPath=parent;
						files[i].DisplayName=displayName;

						// When several files carry a label, each one runs the verifier, and the
						// last one becomes selectedIndex.
						if (files[i].HasLabel())
							{
							files[i].Label=new LicenseVerifier().Verify(parent);
							selectedIndex = i;  // select this file
							}

						bool currfileispng = files[i].IsPng();

						if (oldestIndex < ConstantTable.GetInt(4584))
							{
							// A file matches when it has a zero DateValue or when its StartTime
							// contains the table marker.
							if (files[i].DateValue == 0 ||
								files[i].StartTime.Contains(StringTable.Get(4750)))
								{
								oldestIndex=i;
								}
							}

						if (latestIndex < ConstantTable.GetInt(4588))
							{
							if (files[i].DateValue != ConstantTable.GetInt(4592) ||
								files[i].StartTime.Contains(StringTable.Get(7360)))
								{
								latestIndex=i;
								}
							}
						}

					// boundaryFile is only rebuilt in this branch. Otherwise it stays null: the
					// previous tab's one was disposed with the counters above.
					if (oldestIndex < ConstantTable.GetInt(4600))
						{
						// Built only when oldestIndex stayed below its limit after the scan and
						// the uninstall string is longer than the table threshold. In every other
						// case boundaryFile stays null for this tab.
						string uninstallString=programList.GetUninstallString(activeTab);
						if (uninstallString.Length > ConstantTable.GetInt(4604))
							{
							string boundaryFolder=Path.GetDirectoryName(uninstallString);
							string boundaryName=Path.GetFileName(uninstallString);
							boundaryFile=new ProtectedFile(boundaryFolder,boundaryName,this,isPal,rasterLines);
							}
						}
					}
				}

			// Reached when the pattern matched nothing (fileCount = fileinfo.Length = 0). The
			// previous tab's instances are disposed and every array is set to null, so Finish,
			// ExportReport and Dispose all see an empty state.
			if (fileCount == 0)  // no files, no controls
				{
				fileNames=null;

				if (files != null)
					{
					for (int i = ConstantTable.GetInt(4608); i < files.Length; i += ConstantTable.GetInt(4612))
						{
						if (files[i] != null) files[i].Dispose();
						files[i]=null;
						}
					}
				files=null;
				fileStates = null;
				}
		}

		/// <summary>
		/// One tab per list entry, in list order, with a caption built from the display name and
		/// the version. The tab index therefore always matches the list index.
		/// </summary>
		private void CreateTabs()
		{
			for (int i=ConstantTable.GetInt(4616);i < programList.Count;i+=ConstantTable.GetInt(4620))
				{
				tabControl.TabPages.Add(string.Concat(programList.GetDisplayName(i),StringTable.Get(7373),programList.GetVersion(i),StringTable.Get(2943)));
				}
		}

		/// <summary>
		/// The loop bounds and the six target slots come from the table. The title bitmap is made
		/// transparent in place, using the colour of one of its own pixels.
		/// </summary>
		private void CreateSlabPictures()
		{
			slabPictures=new PictureBox[ConstantTable.GetInt(4624)];
			for (int i=ConstantTable.GetInt(4628);i < ConstantTable.GetInt(4636);i+=ConstantTable.GetInt(4632))
				{
				slabPictures[i]=new PictureBox();
				}

			slabPictures[ConstantTable.GetInt(4640)].Image=LicenseImages.Active;
			slabPictures[ConstantTable.GetInt(4644)].Image=LicenseImages.NearExpiry;
			slabPictures[ConstantTable.GetInt(4648)].Image=LicenseImages.Expired;
			slabPictures[ConstantTable.GetInt(4652)].Image=LicenseImages.NotActive;
			slabPictures[ConstantTable.GetInt(4656)].Image=LicenseImages.LowCredit;
			slabPictures[ConstantTable.GetInt(4660)].Image=LicenseImages.NoCredit;

			Bitmap bm=titlePictureBox.BackgroundImage as Bitmap;			// title bitmap
			bm.MakeTransparent(bm.GetPixel(ConstantTable.GetInt(4664),ConstantTable.GetInt(4668)));
			titleLabel.Text=AppResources.TitleText;
		}

		private void TranslateColumnHeaders()
		{
			// Each header text is used as the key for its own translation, so this must run once,
			// after LoadLanguage. A second run would look up texts that are already translated.
			int i=ConstantTable.GetInt(4672);
			while (i < fileGrid.Columns.Count)
				{
				fileGrid.Columns[i].HeaderText=MessageText.Translate(fileGrid.Columns[i].HeaderText);
				i+=ConstantTable.GetInt(4676);
				}
		}

		private void ClearGrid()
		{
			fileGrid.Rows.Clear();
			fileGrid.Refresh();
		}

#region compare date/thhmmss ranges
		/// <summary>
		/// Equal strings count as valid without any parsing. Otherwise both values are cut down by
		/// GetSeconds and parsed with the culture named in the table. If either parse fails, the
		/// result stays false. If both succeed, the check whether the end is not before the start
		/// is mapped to 0 or 1 and compared with a table constant.
		/// </summary>
		private bool IsRangeValid(string st, string et)
		{
			bool result=string.Equals(st,et);

			if (result == false)
				{
				double stvalue=ConstantTable.GetDouble(4932);
				double etvalue=ConstantTable.GetDouble(4940);

				CultureInfo invCulture=new CultureInfo(StringTable.Get(5983));

				if (double.TryParse(GetSeconds(st),(NumberStyles)ConstantTable.GetInt(4948),invCulture,out stvalue) == true)
					{
					if (double.TryParse(GetSeconds(et),(NumberStyles)ConstantTable.GetInt(4952),invCulture,out etvalue) == true)
						{
						result=(etvalue >= stvalue ? 0 : 1) == ConstantTable.GetInt(4956);
						}
					}
				}
			return result;
		}

		/// <summary>
		/// A null or empty value, or one without a usable separator, comes back unchanged.
		/// Otherwise the substring located from the last separator, using table offsets, is
		/// returned.
		/// </summary>
		private string GetSeconds(string value)
		{
			string seconds=value;
			if (string.IsNullOrEmpty(value) == false)
				{
				int length=value.Length;
				int separatorIndex=value.LastIndexOf((char)ConstantTable.GetInt(4960));
				if (separatorIndex > ConstantTable.GetInt(4964) && length > separatorIndex+ConstantTable.GetInt(4968))
					{
					seconds=value.Substring(separatorIndex+ConstantTable.GetInt(4972),value.Length-(separatorIndex+ConstantTable.GetInt(4976)));			// assume hours and minutes, point to seconds
					}
				}
			return seconds;
		}
#endregion

		private void SetTitleVisible(bool visible)
		{
			titlePictureBox.Visible=visible;
			titleLabel.Visible=visible;
		}

		private void titlePictureBox_Click(object sender, System.EventArgs e)
		{
			// The label text, set in CreateSlabPictures from AppResources.TitleText, is passed to
			// Process.Start as it is, so a click opens whatever that text names.
			Process.Start(titleLabel.Text);
		}

		private void titleLabel_Click(object sender, System.EventArgs e)
		{
			Process.Start(titleLabel.Text);
		}

		private void ExportReport(string folder)
		{
			// The file name joins the display name of the current tab with a timestamp formatted
			// by a table pattern. Two exports within the same timestamp would therefore produce
			// the same path.
			string reportPath = string.Concat(folder, StringTable.Get(1196), programList.GetDisplayName(activeTab), StringTable.Get(7709), DateTime.Now.ToString(StringTable.Get(7736)), StringTable.Get(7765));
			string logText = string.Concat(programList.GetDisplayName(activeTab), StringTable.Get(2957), reportPath);
			AppSettings.ValidateLicense((ActivationMessage)ConstantTable.GetInt(5008), logText);

			ReportWriter sw = new ReportWriter();
			try
				{
				try
					{
					// The finally block closes the writer even when opening or writing throws. The
					// success message appears only after every file block has been written.
					sw.Open(reportPath);
					sw.Write(string.Concat(MessageText.Translate(StringTable.Get(7774)), StringTable.Get(1111), programList.GetDisplayName(activeTab), StringTable.Get(2427), programList.GetKeyName(activeTab), StringTable.Get(7399), programList.GetVersion(activeTab)));

					for (int i = ConstantTable.GetInt(5044); i < fileCount; i += ConstantTable.GetInt(5064)) // each slab
						{
						// Each file block has a StartTime heading set between separator lines,
						// then the header lines from FileReport, then its detail lines, with blank
						// lines between the parts.
						FileReport report = new FileReport(files[i]);
						sw.Write("");
						sw.Write(StringTable.Get(7809));
						sw.Write(string.Concat(MessageText.Translate(StringTable.Get(1086)), StringTable.Get(1111), files[i].StartTime));
						sw.Write(StringTable.Get(7809));
						sw.Write("");

						string[] headerLines = report.HeaderLines;
						for (int j = ConstantTable.GetInt(5048); j < headerLines.Length; j += ConstantTable.GetInt(5052))
							{
							sw.Write(headerLines[j]);
							}

						sw.Write("");

						string[] detailLines = report.DetailLines;
						for (int k = ConstantTable.GetInt(5056); k < detailLines.Length; k += ConstantTable.GetInt(5060))
							{
							sw.Write(detailLines[k]);
							}
						sw.Write("");
						}
					sw.Close();
					MessageBox.Show(string.Concat(MessageText.Translate(StringTable.Get(7916)), StringTable.Get(1157), reportPath), MessageText.Translate(StringTable.Get(7955)), (MessageBoxButtons)ConstantTable.GetInt(5068), (MessageBoxIcon)ConstantTable.GetInt(5072));
					}
				catch (Exception ex)
					{
					string errmsg = string.Concat(MessageText.Translate(StringTable.Get(7986)), StringTable.Get(1157), ex.Message);
					MessageBox.Show(errmsg, MessageText.Translate(StringTable.Get(7955)), (MessageBoxButtons)ConstantTable.GetInt(5076), (MessageBoxIcon)ConstantTable.GetInt(5080));
					}
				}
			finally
				{
				sw.Close();
				}
		}

		private bool DetectVideoStandard()
		{
			// These defaults are kept when no device is enumerated. Each enumerated device sets
			// result to one table value, and any exception sets it to another.
			bool result = ConstantTable.GetInt(5084) != 0;
			isPal = ConstantTable.GetInt(5088) != 0;
			rasterLines = ConstantTable.GetInt(5092);

			string desc = StringTable.Get(8023);
			string exepath = StringTable.Get(8042);

			try
				{
				// Every reported device overwrites desc and exepath, so with several devices the
				// last one decides. isPal and rasterLines change only when a description matches.
				// The searcher and its results are disposed when the search ends or fails.
				using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(StringTable.Get(8087)))
				using (ManagementObjectCollection devices = searcher.Get())
				foreach (ManagementObject videoDevice in devices)
					{
					desc = videoDevice[StringTable.Get(8146)].ToString();
					exepath = StringTable.Get(8171);
					// The description is upper-cased before the table substring test, so the match
					// does not depend on the case of the device text.
					if (desc.ToUpper().Contains(StringTable.Get(8234)) == true)
						{
						exepath = StringTable.Get(8249);
						rasterLines = ConstantTable.GetInt(5096);
						isPal = ConstantTable.GetInt(5100) != 0;
						}
					result = ConstantTable.GetInt(5104) != 0;
					}
				}
			catch
				{
				result = ConstantTable.GetInt(5108) != 0;
				}

			// The outcome decides which ActivationMessage code is passed. A positive result also
			// includes the last description, its path string and the raster line count.
			if (result == false)
				{
				AppSettings.ValidateLicense((ActivationMessage)ConstantTable.GetInt(5112), exepath);
				}
			else
				{
				AppSettings.ValidateLicense((ActivationMessage)ConstantTable.GetInt(5116), string.Concat(StringTable.Get(8316), desc, exepath, StringTable.Get(8347), rasterLines.ToString()));
				}

			return result;
		}

		/// <summary>
		/// The designer container and the ProtectedFile instances are disposed here. They are
		/// also released in PopulateFileList or stopped in Finish.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
				if (files != null) foreach (ProtectedFile f in files) if (f != null) f.Dispose();
				if (boundaryFile != null) boundaryFile.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds every control with positions, sizes, fonts and flags read from the constant and
		/// string tables, and wires the click, Load and FormClosing handlers.
		/// tabControl.SelectedIndexChanged is left unwired here; MainForm_Load attaches it after
		/// the grid fonts are applied.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle nameCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.gridGroupBox = new System.Windows.Forms.GroupBox();
			this.fileGrid = new System.Windows.Forms.DataGridView();
			this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pictureColumn = new System.Windows.Forms.DataGridViewImageColumn();
			this.dateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descriptionColumn = new System.Windows.Forms.DataGridViewButtonColumn();
			this.startColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.durationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.imageGroupBox = new System.Windows.Forms.GroupBox();
			this.imagePanel = new System.Windows.Forms.FlowLayoutPanel();
			this.imageSlot1 = new ImageSlot();
			this.imageSlot2 = new ImageSlot();
			this.imageSlot3 = new ImageSlot();
			this.imageSlot4 = new ImageSlot();
			this.imageSlot5 = new ImageSlot();
			this.imageSlot6 = new ImageSlot();
			this.exitButton = new System.Windows.Forms.Button();
			this.exportButton = new System.Windows.Forms.Button();
			this.profileButton = new System.Windows.Forms.Button();
			this.playButton = new System.Windows.Forms.Button();
			this.infoLabel = new System.Windows.Forms.Label();
			this.importButton = new System.Windows.Forms.Button();
			this.titleGroupBox = new System.Windows.Forms.GroupBox();
			this.titleLabel = new System.Windows.Forms.Label();
			this.titlePictureBox = new System.Windows.Forms.PictureBox();
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.gridGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fileGrid)).BeginInit();
			this.imageGroupBox.SuspendLayout();
			this.imagePanel.SuspendLayout();
			this.titleGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// gridGroupBox
			// 
			this.gridGroupBox.Anchor = (System.Windows.Forms.AnchorStyles)ConstantTable.GetInt(5144);
			this.gridGroupBox.Controls.Add(this.fileGrid);
			this.gridGroupBox.Controls.Add(this.tabControl);
			this.gridGroupBox.Font = new System.Drawing.Font(StringTable.Get(885), ConstantTable.GetFloat(5148), (System.Drawing.FontStyle)ConstantTable.GetInt(5152), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(5156), (byte)ConstantTable.GetInt(5160));
			this.gridGroupBox.Location = new System.Drawing.Point(ConstantTable.GetInt(5164), ConstantTable.GetInt(5168));
			this.gridGroupBox.Name = StringTable.Get(8374);
			this.gridGroupBox.Size = new System.Drawing.Size(ConstantTable.GetInt(5172), ConstantTable.GetInt(5176));
			this.gridGroupBox.TabIndex = ConstantTable.GetInt(5180);
			this.gridGroupBox.TabStop = ConstantTable.GetInt(5184) != 0;
			// 
			// fileGrid
			// 
			this.fileGrid.AllowUserToAddRows = ConstantTable.GetInt(5188) != 0;
			this.fileGrid.AllowUserToDeleteRows = ConstantTable.GetInt(5192) != 0;
			this.fileGrid.AllowUserToResizeRows = ConstantTable.GetInt(5196) != 0;
			this.fileGrid.Anchor = (System.Windows.Forms.AnchorStyles)ConstantTable.GetInt(5200);
			this.fileGrid.AutoSizeColumnsMode = (System.Windows.Forms.DataGridViewAutoSizeColumnsMode)ConstantTable.GetInt(5204);
			this.fileGrid.AutoSizeRowsMode = (System.Windows.Forms.DataGridViewAutoSizeRowsMode)ConstantTable.GetInt(5208);
			this.fileGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.fileGrid.CausesValidation = ConstantTable.GetInt(5212) != 0;
			this.fileGrid.ClipboardCopyMode = (System.Windows.Forms.DataGridViewClipboardCopyMode)ConstantTable.GetInt(5216);
			this.fileGrid.ColumnHeadersHeightSizeMode = (System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)ConstantTable.GetInt(5220);
			this.fileGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.nameColumn,
				this.pictureColumn,
				this.dateColumn,
				this.descriptionColumn,
				this.startColumn,
				this.durationColumn});
			this.fileGrid.EditMode = (System.Windows.Forms.DataGridViewEditMode)ConstantTable.GetInt(5252);
			this.fileGrid.Location = new System.Drawing.Point(ConstantTable.GetInt(5256), ConstantTable.GetInt(5260));
			this.fileGrid.MultiSelect = ConstantTable.GetInt(5264) != 0;
			this.fileGrid.Name = StringTable.Get(8403);
			this.fileGrid.ReadOnly = ConstantTable.GetInt(5268) != 0;
			this.fileGrid.RowHeadersVisible = ConstantTable.GetInt(5272) != 0;
			this.fileGrid.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(ConstantTable.GetInt(5276));
			this.fileGrid.Size = new System.Drawing.Size(ConstantTable.GetInt(5280), ConstantTable.GetInt(5284));
			this.fileGrid.TabIndex = ConstantTable.GetInt(5288);
			this.fileGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.fileGrid_CellContentClick);
			// 
			// nameColumn
			// 
			this.nameColumn.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ConstantTable.GetInt(5292);
			nameCellStyle.Font = new System.Drawing.Font(StringTable.Get(8426), ConstantTable.GetFloat(5296), (System.Drawing.FontStyle)ConstantTable.GetInt(5300), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(5304), (byte)ConstantTable.GetInt(5308));
			this.nameColumn.DefaultCellStyle = nameCellStyle;
			this.nameColumn.HeaderText = StringTable.Get(8467);
			this.nameColumn.Name = StringTable.Get(8482);
			this.nameColumn.ReadOnly = ConstantTable.GetInt(5312) != 0;
			this.nameColumn.SortMode = (System.Windows.Forms.DataGridViewColumnSortMode)ConstantTable.GetInt(5316);
			this.nameColumn.Width = ConstantTable.GetInt(5320);
			// 
			// pictureColumn
			// 
			this.pictureColumn.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ConstantTable.GetInt(5324);
			this.pictureColumn.HeaderText = StringTable.Get(8509);
			this.pictureColumn.Name = StringTable.Get(8524);
			this.pictureColumn.ReadOnly = ConstantTable.GetInt(5328) != 0;
			this.pictureColumn.Width = ConstantTable.GetInt(5332);
			// 
			// dateColumn
			// 
			this.dateColumn.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ConstantTable.GetInt(5336);
			this.dateColumn.HeaderText = StringTable.Get(8549);
			this.dateColumn.Name = StringTable.Get(8574);
			this.dateColumn.ReadOnly = ConstantTable.GetInt(5340) != 0;
			this.dateColumn.SortMode = (System.Windows.Forms.DataGridViewColumnSortMode)ConstantTable.GetInt(5344);
			this.dateColumn.Width = ConstantTable.GetInt(5348);
			// 
			// descriptionColumn
			// 
			this.descriptionColumn.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ConstantTable.GetInt(5352);
			this.descriptionColumn.HeaderText = StringTable.Get(8597);
			this.descriptionColumn.Name = StringTable.Get(8612);
			this.descriptionColumn.ReadOnly = ConstantTable.GetInt(5356) != 0;
			this.descriptionColumn.Width = ConstantTable.GetInt(5360);
			// 
			// startColumn
			// 
			this.startColumn.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ConstantTable.GetInt(5364);
			this.startColumn.HeaderText = StringTable.Get(1086);
			this.startColumn.Name = StringTable.Get(8643);
			this.startColumn.ReadOnly = ConstantTable.GetInt(5368) != 0;
			this.startColumn.SortMode = (System.Windows.Forms.DataGridViewColumnSortMode)ConstantTable.GetInt(5372);
			this.startColumn.Width = ConstantTable.GetInt(5376);
			// 
			// durationColumn
			// 
			this.durationColumn.AutoSizeMode = (System.Windows.Forms.DataGridViewAutoSizeColumnMode)ConstantTable.GetInt(5380);
			this.durationColumn.HeaderText = StringTable.Get(8666);
			this.durationColumn.Name = StringTable.Get(8691);
			this.durationColumn.ReadOnly = ConstantTable.GetInt(5384) != 0;
			this.durationColumn.SortMode = (System.Windows.Forms.DataGridViewColumnSortMode)ConstantTable.GetInt(5388);
			// 
			// tabControl
			// 
			this.tabControl.Anchor = (System.Windows.Forms.AnchorStyles)ConstantTable.GetInt(5392);
			this.tabControl.Font = new System.Drawing.Font(StringTable.Get(885), ConstantTable.GetFloat(5396), (System.Drawing.FontStyle)ConstantTable.GetInt(5400), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(5404), (byte)ConstantTable.GetInt(5408));
			this.tabControl.Location = new System.Drawing.Point(ConstantTable.GetInt(5412), ConstantTable.GetInt(5416));
			this.tabControl.Name = StringTable.Get(8714);
			this.tabControl.SelectedIndex = ConstantTable.GetInt(5420);
			this.tabControl.Size = new System.Drawing.Size(ConstantTable.GetInt(5424), ConstantTable.GetInt(5428));
			this.tabControl.TabIndex = ConstantTable.GetInt(5432);
			// 
			// imageGroupBox
			// 
			this.imageGroupBox.Anchor = (System.Windows.Forms.AnchorStyles)ConstantTable.GetInt(5436);
			this.imageGroupBox.Controls.Add(this.imagePanel);
			this.imageGroupBox.Font = new System.Drawing.Font(StringTable.Get(885), ConstantTable.GetFloat(5440), (System.Drawing.FontStyle)ConstantTable.GetInt(5444), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(5448), (byte)ConstantTable.GetInt(5452));
			this.imageGroupBox.Location = new System.Drawing.Point(ConstantTable.GetInt(5456), ConstantTable.GetInt(5460));
			this.imageGroupBox.Name = StringTable.Get(8741);
			this.imageGroupBox.Size = new System.Drawing.Size(ConstantTable.GetInt(5464), ConstantTable.GetInt(5468));
			this.imageGroupBox.TabIndex = ConstantTable.GetInt(5472);
			this.imageGroupBox.TabStop = ConstantTable.GetInt(5476) != 0;
			this.imageGroupBox.Text = StringTable.Get(8764);
			// 
			// imagePanel
			// 
			this.imagePanel.Anchor = (System.Windows.Forms.AnchorStyles)ConstantTable.GetInt(5480);
			this.imagePanel.AutoSize = ConstantTable.GetInt(5484) != 0;
			this.imagePanel.Controls.Add(this.imageSlot1);
			this.imagePanel.Controls.Add(this.imageSlot2);
			this.imagePanel.Controls.Add(this.imageSlot3);
			this.imagePanel.Controls.Add(this.imageSlot4);
			this.imagePanel.Controls.Add(this.imageSlot5);
			this.imagePanel.Controls.Add(this.imageSlot6);
			this.imagePanel.Location = new System.Drawing.Point(ConstantTable.GetInt(5488), ConstantTable.GetInt(5492));
			this.imagePanel.Name = StringTable.Get(8807);
			this.imagePanel.Size = new System.Drawing.Size(ConstantTable.GetInt(5496), ConstantTable.GetInt(5500));
			this.imagePanel.TabIndex = ConstantTable.GetInt(5504);
			// 
			// imageSlot1
			// 
			this.imageSlot1.SlotImage = LicenseImages.NotActive;
			this.imageSlot1.Location = new System.Drawing.Point(ConstantTable.GetInt(5508), ConstantTable.GetInt(5512));
			this.imageSlot1.Name = StringTable.Get(8836);
			this.imageSlot1.Size = new System.Drawing.Size(ConstantTable.GetInt(5516), ConstantTable.GetInt(5520));
			this.imageSlot1.TabIndex = ConstantTable.GetInt(5524);
			this.imageSlot1.Text = StringTable.Get(8853);
			// 
			// imageSlot2
			// 
			this.imageSlot2.SlotImage = LicenseImages.NearExpiry;
			this.imageSlot2.Location = new System.Drawing.Point(ConstantTable.GetInt(5528), ConstantTable.GetInt(5532));
			this.imageSlot2.Name = StringTable.Get(8892);
			this.imageSlot2.Size = new System.Drawing.Size(ConstantTable.GetInt(5536), ConstantTable.GetInt(5540));
			this.imageSlot2.TabIndex = ConstantTable.GetInt(5544);
			this.imageSlot2.Text = StringTable.Get(8909);
			// 
			// imageSlot3
			// 
			this.imageSlot3.SlotImage = LicenseImages.Expired;
			this.imageSlot3.Location = new System.Drawing.Point(ConstantTable.GetInt(5548), ConstantTable.GetInt(5552));
			this.imageSlot3.Name = StringTable.Get(8946);
			this.imageSlot3.Size = new System.Drawing.Size(ConstantTable.GetInt(5556), ConstantTable.GetInt(5560));
			this.imageSlot3.TabIndex = ConstantTable.GetInt(5564);
			this.imageSlot3.Text = StringTable.Get(8963);
			// 
			// imageSlot4
			// 
			this.imageSlot4.SlotImage = LicenseImages.Active;
			this.imageSlot4.Location = new System.Drawing.Point(ConstantTable.GetInt(5568), ConstantTable.GetInt(5572));
			this.imageSlot4.Name = StringTable.Get(9010);
			this.imageSlot4.Size = new System.Drawing.Size(ConstantTable.GetInt(5576), ConstantTable.GetInt(5580));
			this.imageSlot4.TabIndex = ConstantTable.GetInt(5584);
			this.imageSlot4.Text = StringTable.Get(9027);
			// 
			// imageSlot5
			// 
			this.imageSlot5.SlotImage = LicenseImages.NoCredit;
			this.imageSlot5.Location = new System.Drawing.Point(ConstantTable.GetInt(5588), ConstantTable.GetInt(5592));
			this.imageSlot5.Name = StringTable.Get(9068);
			this.imageSlot5.Size = new System.Drawing.Size(ConstantTable.GetInt(5596), ConstantTable.GetInt(5600));
			this.imageSlot5.TabIndex = ConstantTable.GetInt(5604);
			this.imageSlot5.Text = StringTable.Get(9113);
			// 
			// imageSlot6
			// 
			this.imageSlot6.SlotImage = LicenseImages.LowCredit;
			this.imageSlot6.Location = new System.Drawing.Point(ConstantTable.GetInt(5608), ConstantTable.GetInt(5612));
			this.imageSlot6.Name = StringTable.Get(9150);
			this.imageSlot6.Size = new System.Drawing.Size(ConstantTable.GetInt(5616), ConstantTable.GetInt(5620));
			this.imageSlot6.TabIndex = ConstantTable.GetInt(5624);
			this.imageSlot6.Text = StringTable.Get(9193);
			// 
			// exitButton
			// 
			this.exitButton.Anchor = (System.Windows.Forms.AnchorStyles)ConstantTable.GetInt(5628);
			this.exitButton.Font = new System.Drawing.Font(StringTable.Get(885), ConstantTable.GetFloat(5632), (System.Drawing.FontStyle)ConstantTable.GetInt(5636), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(5640), (byte)ConstantTable.GetInt(5644));
			this.exitButton.Location = new System.Drawing.Point(ConstantTable.GetInt(5648), ConstantTable.GetInt(5652));
			this.exitButton.Name = StringTable.Get(1533);
			this.exitButton.Size = new System.Drawing.Size(ConstantTable.GetInt(5656), ConstantTable.GetInt(5660));
			this.exitButton.TabIndex = ConstantTable.GetInt(5664);
			this.exitButton.Text = StringTable.Get(1550);
			this.exitButton.UseVisualStyleBackColor = ConstantTable.GetInt(5668) != 0;
			this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
			// 
			// exportButton
			// 
			this.exportButton.Anchor = (System.Windows.Forms.AnchorStyles)ConstantTable.GetInt(5672);
			this.exportButton.Font = new System.Drawing.Font(StringTable.Get(885), ConstantTable.GetFloat(5676), (System.Drawing.FontStyle)ConstantTable.GetInt(5680), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(5684), (byte)ConstantTable.GetInt(5688));
			this.exportButton.Location = new System.Drawing.Point(ConstantTable.GetInt(5692), ConstantTable.GetInt(5696));
			this.exportButton.Name = StringTable.Get(9228);
			this.exportButton.Size = new System.Drawing.Size(ConstantTable.GetInt(5700), ConstantTable.GetInt(5704));
			this.exportButton.TabIndex = ConstantTable.GetInt(5708);
			this.exportButton.Text = StringTable.Get(9253);
			this.exportButton.UseVisualStyleBackColor = ConstantTable.GetInt(5712) != 0;
			this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
			// 
			// profileButton
			// 
			this.profileButton.Anchor = (System.Windows.Forms.AnchorStyles)ConstantTable.GetInt(5716);
			this.profileButton.Font = new System.Drawing.Font(StringTable.Get(885), ConstantTable.GetFloat(5720), (System.Drawing.FontStyle)ConstantTable.GetInt(5724), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(5728), (byte)ConstantTable.GetInt(5732));
			this.profileButton.Location = new System.Drawing.Point(ConstantTable.GetInt(5736), ConstantTable.GetInt(5740));
			this.profileButton.Name = StringTable.Get(9276);
			this.profileButton.Size = new System.Drawing.Size(ConstantTable.GetInt(5744), ConstantTable.GetInt(5748));
			this.profileButton.TabIndex = ConstantTable.GetInt(5752);
			this.profileButton.Text = StringTable.Get(9303);
			this.profileButton.UseVisualStyleBackColor = ConstantTable.GetInt(5756) != 0;
			this.profileButton.Click += new System.EventHandler(this.profileButton_Click);
			// 
			// playButton
			// 
			this.playButton.Anchor = (System.Windows.Forms.AnchorStyles)ConstantTable.GetInt(5760);
			this.playButton.Font = new System.Drawing.Font(StringTable.Get(885), ConstantTable.GetFloat(5764), (System.Drawing.FontStyle)ConstantTable.GetInt(5768), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(5772), (byte)ConstantTable.GetInt(5776));
			this.playButton.Location = new System.Drawing.Point(ConstantTable.GetInt(5780), ConstantTable.GetInt(5784));
			this.playButton.Name = StringTable.Get(9334);
			this.playButton.Size = new System.Drawing.Size(ConstantTable.GetInt(5788), ConstantTable.GetInt(5792));
			this.playButton.TabIndex = ConstantTable.GetInt(5796);
			this.playButton.Text = StringTable.Get(1356);
			this.playButton.UseVisualStyleBackColor = ConstantTable.GetInt(5800) != 0;
			this.playButton.Click += new System.EventHandler(this.playButton_Click);
			// 
			// infoLabel
			// 
			this.infoLabel.AutoSize = ConstantTable.GetInt(5804) != 0;
			this.infoLabel.Font = new System.Drawing.Font(StringTable.Get(885), ConstantTable.GetFloat(5808), (System.Drawing.FontStyle)ConstantTable.GetInt(5812), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(5816), (byte)ConstantTable.GetInt(5820));
			this.infoLabel.Location = new System.Drawing.Point(ConstantTable.GetInt(5824), ConstantTable.GetInt(5828));
			this.infoLabel.Name = StringTable.Get(2414);
			this.infoLabel.Size = new System.Drawing.Size(ConstantTable.GetInt(5832), ConstantTable.GetInt(5836));
			this.infoLabel.TabIndex = ConstantTable.GetInt(5840);
			this.infoLabel.Text = StringTable.Get(9349);
			// 
			// importButton
			// 
			this.importButton.Anchor = (System.Windows.Forms.AnchorStyles)ConstantTable.GetInt(5844);
			this.importButton.Font = new System.Drawing.Font(StringTable.Get(885), ConstantTable.GetFloat(5848), (System.Drawing.FontStyle)ConstantTable.GetInt(5852), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(5856), (byte)ConstantTable.GetInt(5860));
			this.importButton.Location = new System.Drawing.Point(ConstantTable.GetInt(5864), ConstantTable.GetInt(5868));
			this.importButton.Name = StringTable.Get(9394);
			this.importButton.Size = new System.Drawing.Size(ConstantTable.GetInt(5872), ConstantTable.GetInt(5876));
			this.importButton.TabIndex = ConstantTable.GetInt(5880);
			this.importButton.Text = StringTable.Get(9423);
			this.importButton.UseVisualStyleBackColor = ConstantTable.GetInt(5884) != 0;
			this.importButton.Visible = ConstantTable.GetInt(5888) != 0;
			this.importButton.Click += new System.EventHandler(this.importButton_Click);
			// 
			// titleGroupBox
			// 
			this.titleGroupBox.Anchor = (System.Windows.Forms.AnchorStyles)ConstantTable.GetInt(5892);
			this.titleGroupBox.Controls.Add(this.titleLabel);
			this.titleGroupBox.Controls.Add(this.titlePictureBox);
			this.titleGroupBox.Location = new System.Drawing.Point(ConstantTable.GetInt(5896), ConstantTable.GetInt(5900));
			this.titleGroupBox.Name = StringTable.Get(9448);
			this.titleGroupBox.Size = new System.Drawing.Size(ConstantTable.GetInt(5904), ConstantTable.GetInt(5908));
			this.titleGroupBox.TabIndex = ConstantTable.GetInt(5912);
			this.titleGroupBox.TabStop = ConstantTable.GetInt(5916) != 0;
			// 
			// titleLabel
			// 
			this.titleLabel.Font = new System.Drawing.Font(StringTable.Get(885), ConstantTable.GetFloat(5920), (System.Drawing.FontStyle)ConstantTable.GetInt(5924), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(5928), (byte)ConstantTable.GetInt(5932));
			this.titleLabel.Location = new System.Drawing.Point(ConstantTable.GetInt(5936), ConstantTable.GetInt(5940));
			this.titleLabel.Name = StringTable.Get(9473);
			this.titleLabel.Size = new System.Drawing.Size(ConstantTable.GetInt(5944), ConstantTable.GetInt(5948));
			this.titleLabel.TabIndex = ConstantTable.GetInt(5952);
			this.titleLabel.Text = StringTable.Get(9494);
			this.titleLabel.TextAlign = (System.Drawing.ContentAlignment)ConstantTable.GetInt(5956);
			this.titleLabel.Click += new System.EventHandler(this.titleLabel_Click);
			// 
			// titlePictureBox
			// 
			this.titlePictureBox.BackgroundImage = LicenseImages.torvomex;
			this.titlePictureBox.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)ConstantTable.GetInt(5960);
			this.titlePictureBox.Location = new System.Drawing.Point(ConstantTable.GetInt(5964), ConstantTable.GetInt(5968));
			this.titlePictureBox.Margin = new System.Windows.Forms.Padding(ConstantTable.GetInt(5972));
			this.titlePictureBox.Name = StringTable.Get(9503);
			this.titlePictureBox.Size = new System.Drawing.Size(ConstantTable.GetInt(5976), ConstantTable.GetInt(5980));
			this.titlePictureBox.TabIndex = ConstantTable.GetInt(5984);
			this.titlePictureBox.TabStop = ConstantTable.GetInt(5988) != 0;
			this.titlePictureBox.Click += new System.EventHandler(this.titlePictureBox_Click);
			// 
			// logoPictureBox
			// 
			this.logoPictureBox.Anchor = (System.Windows.Forms.AnchorStyles)ConstantTable.GetInt(5992);
			this.logoPictureBox.Image = LicenseImages.LicenseManager.ToBitmap();
			this.logoPictureBox.Location = new System.Drawing.Point(ConstantTable.GetInt(5996), ConstantTable.GetInt(6000));
			this.logoPictureBox.Name = StringTable.Get(9538);
			this.logoPictureBox.Size = new System.Drawing.Size(ConstantTable.GetInt(6004), ConstantTable.GetInt(6008));
			this.logoPictureBox.SizeMode = (System.Windows.Forms.PictureBoxSizeMode)ConstantTable.GetInt(6012);
			this.logoPictureBox.TabIndex = ConstantTable.GetInt(6016);
			this.logoPictureBox.TabStop = ConstantTable.GetInt(6020) != 0;
			this.logoPictureBox.DoubleClick += new System.EventHandler(this.logoPictureBox_DoubleClick);
			// 
			// MainForm
			// 
			this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)ConstantTable.GetInt(6024);
			this.ClientSize = new System.Drawing.Size(ConstantTable.GetInt(6028), ConstantTable.GetInt(6032));
			this.Controls.Add(this.exitButton);
			this.Controls.Add(this.titleGroupBox);
			this.Controls.Add(this.importButton);
			this.Controls.Add(this.infoLabel);
			this.Controls.Add(this.playButton);
			this.Controls.Add(this.profileButton);
			this.Controls.Add(this.exportButton);
			this.Controls.Add(this.imageGroupBox);
			this.Controls.Add(this.gridGroupBox);
			this.Controls.Add(this.logoPictureBox);
			this.Font = new System.Drawing.Font(StringTable.Get(885), ConstantTable.GetFloat(6036), (System.Drawing.FontStyle)ConstantTable.GetInt(6040), (System.Drawing.GraphicsUnit)ConstantTable.GetInt(6044), (byte)ConstantTable.GetInt(6048));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(9559))));
			this.Name = StringTable.Get(9580);
			this.Text = StringTable.Get(9597);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.gridGroupBox.ResumeLayout(ConstantTable.GetInt(6052) != 0);
			((System.ComponentModel.ISupportInitialize)(this.fileGrid)).EndInit();
			this.imageGroupBox.ResumeLayout(ConstantTable.GetInt(6056) != 0);
			this.imagePanel.ResumeLayout(ConstantTable.GetInt(6060) != 0);
			this.titleGroupBox.ResumeLayout(ConstantTable.GetInt(6064) != 0);
			((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
			this.ResumeLayout(ConstantTable.GetInt(6068) != 0);
			this.PerformLayout();
		}
	}
}
