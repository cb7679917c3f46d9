using System;
using System.Collections.Generic;

namespace App
{
	/// <summary>
	/// The numbers the program reads by id. An id is the byte offset of the value in the original
	/// constant blob (an int or float takes 4 bytes, a double 8), so ids never overlap. Each getter
	/// knows only its own type: an unknown id, or an id asked with the wrong getter, throws.
	/// </summary>
	/// <remarks>
	/// ProtectedFile's licence file fields: string 1 user flag, string 2 licensee name, int 3 failure
	/// counter, int 4 block flag, int 5 computer id, int 6 consumed units, int 7 consumption count,
	/// string 8 last consumption ticks, string 9 usage limit, string 10 rate, string 11 edition token,
	/// date 12 consumption period start; FieldCount 16.
	/// </remarks>
	internal static class ConstantTable
	{
		private static readonly Dictionary<int, int> Ints = new Dictionary<int, int>
		{
			// PageEditorForm.InitializeComponent: cancelButton, bottom right
			{ 508, 10 }, { 516, 0 }, { 520, 3 }, { 524, 0 }, { 528, 498 }, { 532, 408 }, { 536, 90 }, { 540, 30 },
			{ 544, 3 }, { 548, 1 },
			// PageEditorForm.InitializeComponent: okButton, left of cancel
			{ 552, 10 }, { 560, 0 }, { 564, 3 }, { 568, 0 }, { 572, 402 }, { 576, 408 }, { 580, 90 }, { 584, 30 },
			{ 588, 2 }, { 592, 1 },
			// PageEditorForm.InitializeComponent: titleTextBox, read-only, at the top
			{ 596, 13 }, { 600, 12 }, { 604, 12 }, { 608, 1 }, { 612, 576 }, { 616, 64 }, { 620, 0 },
			// PageEditorForm.InitializeComponent: bodyTextBox, read-only, FixedSingle border, fills the middle
			{ 624, 15 }, { 628, 1 }, { 632, 12 }, { 636, 88 }, { 640, 1 }, { 644, 576 }, { 648, 308 }, { 652, 1 },
			// PageEditorForm.InitializeComponent: form 600x450, no minimize box, not in taskbar, CenterParent
			{ 664, 1 }, { 668, 600 }, { 672, 450 }, { 680, 0 }, { 684, 3 }, { 688, 0 }, { 692, 0 }, { 696, 0 },
			{ 700, 4 }, { 704, 0 },
			// PageEditorForm: isActive false at Load, OK disabled on a failed load, OK true, Cancel false, ctor false
			{ 708, 0 }, { 712, 0 }, { 716, 0 }, { 720, 16 }, { 724, 1 }, { 728, 0 }, { 732, 0 },
			// ProtectedFile.DefaultCode
			{ 3064, 0 },
			// ProtectedFile.DisplayProductId: RemoveEmptyEntries, needs two parts, joins parts 0 and 1
			{ 3068, 2 }, { 3072, 0 }, { 3076, 1 }, { 3080, 1 }, { 3084, 1 }, { 3088, 0 }, { 3092, 1 },
			// ProtectedFile.ReservedCode
			{ 3096, 0 },
			// ProtectedFile.IsUsable fallback (false)
			{ 3100, 0 },
			// ProtectedFile.ReadUsageLimit: the consumption period date field
			{ 3104, 12 },
			// ProtectedFile.Dispose: IsOpen cleared
			{ 3112, 0 },
			// ProtectedFile.OnStatusChanged: fields, status slot 0 == 1, not turned back, forced expiry, isOpen
			{ 3116, 1 }, { 3120, 0 }, { 3124, 1 }, { 3128, 2 }, { 3132, 3 }, { 3136, 5 }, { 3140, 6 }, { 3144, 7 },
			{ 3148, 8 }, { 3152, 0 }, { 3156, 0 }, { 3160, 1 }, { 3164, 0 }, { 3168, 1 },
			// ProtectedFile.OnError: 0 and 6 ignored, 4 only when activated, 5 closes silently
			{ 3188, 0 }, { 3192, 6 }, { 3196, 4 }, { 3200, 4 }, { 3204, 0 }, { 3208, 5 },
			// ProtectedFile.OnClockTurnedBack: clockValid false
			{ 3212, 0 },
			// ProtectedFile.RefreshComputerId: computer id field, failure counter reset
			{ 3216, 5 }, { 3220, 5 }, { 3224, 0 }, { 3228, 3 },
			// ProtectedFile.GetEditionCode: separators '-' and '.', third segment, table capacity
			{ 3232, 0 }, { 3236, 2 }, { 3240, 0 }, { 3244, 45 }, { 3248, 1 }, { 3252, 46 }, { 3256, 10 }, { 3260, 2 },
			{ 3264, 15 },
			// ProtectedFile.GetEditionCode: token table values 0..14 in order
			{ 3268, 0 }, { 3272, 1 }, { 3276, 2 }, { 3280, 3 }, { 3284, 4 }, { 3288, 5 }, { 3292, 6 }, { 3296, 7 },
			{ 3300, 8 }, { 3304, 9 }, { 3308, 10 }, { 3312, 11 }, { 3316, 12 }, { 3320, 13 }, { 3324, 14 },
			// ProtectedFile.GetEditionCode: per-token bases 100..1500, error detail segment
			{ 3328, 100 }, { 3332, 200 }, { 3336, 300 }, { 3340, 400 }, { 3344, 500 }, { 3348, 600 }, { 3352, 700 },
			{ 3356, 800 }, { 3360, 900 }, { 3364, 1000 }, { 3368, 1100 }, { 3372, 1200 }, { 3376, 1300 }, { 3380, 1400 },
			{ 3384, 1500 }, { 3388, 2 },
			// ProtectedFile.RegisterFailure: blocked from the fifth failure on, block field set to 1
			{ 3392, 1 }, { 3396, 3 }, { 3400, 5 }, { 3404, 0 }, { 3408, 4 }, { 3412, 1 },
			// ProtectedFile.ResetFailures: counter and block field cleared, status reloaded with true
			{ 3416, 3 }, { 3420, 0 }, { 3424, 4 }, { 3428, 0 }, { 3432, 0 }, { 3436, 1 },
			// ProtectedFile.ApplyLicense: applied unless minutes <= 0, user flag field, status slot 0 = 1
			{ 3440, 1 }, { 3444, 1 }, { 3448, 0 }, { 3452, 1 }, { 3456, 1 }, { 3460, 1 }, { 3464, 1 }, { 3468, 0 },
			{ 3472, 0 }, { 3476, 1 },
			// ProtectedFile.BeginConsumptionPeriod: flag, period date, rate 100, counters cleared, true
			{ 3480, 1 }, { 3484, 12 }, { 3488, 0 }, { 3492, 100 }, { 3496, 6 }, { 3500, 0 }, { 3504, 7 }, { 3508, 0 },
			{ 3512, 11 }, { 3516, 1 },
			// ProtectedFile.ComputeUsageLimit / StoreRate: limit text field, rate text field
			{ 3888, 9 }, { 3892, 10 },
			// ProtectedFile.TryConsume: result starts false, at least 1 unit, GeneralInfo, counter fields
			{ 3904, 0 }, { 3908, 1 }, { 3912, 30 }, { 3916, 1 }, { 3920, 6 }, { 3924, 7 }, { 3928, 8 }, { 3932, 9 },
			{ 3936, 9 },
			// ProtectedFile.ApplyActivationCodes: CreditBefore, ActivationCodes with six texts, CreditAfter
			{ 3940, 0 }, { 3944, 22 }, { 3948, 0 }, { 3952, 1 }, { 3956, 14 }, { 3960, 6 }, { 3964, 0 }, { 3968, 1 },
			{ 3972, 2 }, { 3976, 3 }, { 3980, 4 }, { 3984, 5 }, { 3988, 21 },
			// ProtectedFile.ValidateCodes: second code 0 is valid, above 0 verified; first result must be > 0
			{ 3992, 0 }, { 3996, 0 }, { 4000, 0 }, { 4004, 1 }, { 4008, 0 }, { 4012, 0 }, { 4016, 0 },
			// ProtectedFile.IsMatchingProduct: level 0, otherwise false
			{ 4020, 0 }, { 4024, 0 },
			// ProtectedFile.IsBaseProduct: separators '-' and '.', third segment, level 0
			{ 4028, 2 }, { 4032, 0 }, { 4036, 45 }, { 4040, 1 }, { 4044, 46 }, { 4048, 10 }, { 4052, 2 }, { 4056, 0 },
			{ 4060, 0 },
			// ProtectedFile constructor: InitLibrary(1) == 0, ReadWrite, Standard, create, 60 minutes, FieldCount
			{ 4084, 1 }, { 4088, 0 }, { 4092, 1 }, { 4096, 1 }, { 4100, 1 }, { 4104, 60 }, { 4108, 16 },
			// MainForm_Load: Startup, Language, Maximized, first tab
			{ 4112, 1 }, { 4116, 3 }, { 4120, 2 }, { 4124, 0 },
			// MainForm_FormClosing: ExitProgram; exportButton_Click: DialogResult.OK
			{ 4128, 2 }, { 4132, 1 },
			// OnTabChanged: buttons enabled with at least one file, ProductSelect
			{ 4136, 0 }, { 4140, 0 }, { 4144, 6 },
			// playButton_Click: non-empty publisher, ActivateError / ActivateFailure with OK/Error boxes
			{ 4356, 0 }, { 4360, 16 }, { 4388, 0 }, { 4392, 16 }, { 4396, 17 }, { 4400, 0 }, { 4404, 16 },
			// importButton_Click: index lower bound, hidden after success, OK/Warning box
			{ 4408, 0 }, { 4412, 0 }, { 4416, 0 }, { 4420, 48 },
			// logoPictureBox_DoubleClick: copyToClipboard raised, then reset
			{ 4424, 1 }, { 4428, 0 },
			// Start: ForceExit + OK/Error box; Report: LicenceError + OK/Error box
			{ 4432, 4 }, { 4436, 0 }, { 4440, 16 }, { 4472, 5 }, { 4476, 0 }, { 4480, 16 },
			// Finish: loop start and step
			{ 4484, 0 }, { 4488, 1 },
			// LoadLanguage: OK/Warning, OK/Error
			{ 4492, 0 }, { 4496, 48 }, { 4500, 0 }, { 4504, 16 },
			// ApplyGridFonts: name, date and start columns, horizontal paddings
			{ 4508, 0 }, { 4512, 2 }, { 4516, 4 }, { 4520, 4 }, { 4524, 4 }, { 4528, 2 }, { 4532, 2 },
			// LoadProgramList: NumProducts, OK/Warning box, false when empty, true otherwise
			{ 4536, 12 }, { 4540, 0 }, { 4544, 48 }, { 4548, 0 }, { 4552, 1 },
			// PopulateFileList: resets (-1 = none), loop, guards and thresholds
			{ 4556, 0 }, { 4560, -1 }, { 4564, -1 }, { 4568, -1 }, { 4572, 0 }, { 4576, 0 }, { 4580, 0 }, { 4584, 0 },
			{ 4588, 0 }, { 4592, 0 }, { 4596, 1 }, { 4600, 0 }, { 4604, 0 }, { 4608, 0 }, { 4612, 1 },
			// CreateTabs: loop
			{ 4616, 0 }, { 4620, 1 },
			// CreateSlabPictures: six pictures, loop, slots 0..5, title pixel (0,0)
			{ 4624, 6 }, { 4628, 0 }, { 4632, 1 }, { 4636, 6 }, { 4640, 0 }, { 4644, 1 }, { 4648, 2 }, { 4652, 3 },
			{ 4656, 4 }, { 4660, 5 }, { 4664, 0 }, { 4668, 0 },
			// TranslateColumnHeaders: loop
			{ 4672, 0 }, { 4676, 1 },
			// IsRangeValid: NumberStyles.Float | AllowThousands, true when et >= st
			{ 4948, 231 }, { 4952, 231 }, { 4956, 0 },
			// GetSeconds: ':' separator, not at position 0, text after it
			{ 4960, 58 }, { 4964, 0 }, { 4968, 1 }, { 4972, 1 }, { 4976, 1 },
			// ExportReport: ExportInfo, loops, OK/Information, OK/Error
			{ 5008, 23 }, { 5044, 0 }, { 5048, 0 }, { 5052, 1 }, { 5056, 0 }, { 5060, 1 }, { 5064, 1 }, { 5068, 0 },
			{ 5072, 64 }, { 5076, 0 }, { 5080, 16 },
			// DetectVideoStandard: result false, NTSC 525 by default, PAL 625, PCMotherboardCheck
			{ 5084, 0 }, { 5088, 0 }, { 5092, 525 }, { 5096, 625 }, { 5100, 1 }, { 5104, 1 }, { 5108, 0 }, { 5112, 31 },
			{ 5116, 31 },
			// MainForm.InitializeComponent: gridGroupBox
			{ 5144, 15 }, { 5152, 0 }, { 5156, 3 }, { 5160, 0 }, { 5164, 12 }, { 5168, 122 }, { 5172, 820 },
			{ 5176, 514 }, { 5180, 1 }, { 5184, 0 },
			// MainForm.InitializeComponent: fileGrid
			{ 5188, 0 }, { 5192, 0 }, { 5196, 0 }, { 5200, 15 }, { 5204, 1 }, { 5208, 7 }, { 5212, 0 }, { 5216, 3 },
			{ 5220, 2 }, { 5252, 4 }, { 5256, 6 }, { 5260, 52 }, { 5264, 0 }, { 5268, 1 }, { 5272, 0 }, { 5276, 2 },
			{ 5280, 808 }, { 5284, 456 }, { 5288, 1 },
			// MainForm.InitializeComponent: nameColumn (Fill, bold font, not sortable)
			{ 5292, 16 }, { 5300, 1 }, { 5304, 3 }, { 5308, 0 }, { 5312, 1 }, { 5316, 0 }, { 5320, 200 },
			// MainForm.InitializeComponent: picture, date, description, start and duration columns
			{ 5324, 1 }, { 5328, 1 }, { 5332, 60 }, { 5336, 1 }, { 5340, 1 }, { 5344, 0 }, { 5348, 110 }, { 5352, 1 },
			{ 5356, 1 }, { 5360, 130 }, { 5364, 1 }, { 5368, 1 }, { 5372, 0 }, { 5376, 150 }, { 5380, 1 }, { 5384, 1 },
			{ 5388, 0 },
			// MainForm.InitializeComponent: tabControl (tab strip only, above the grid)
			{ 5392, 13 }, { 5400, 0 }, { 5404, 3 }, { 5408, 0 }, { 5412, 6 }, { 5416, 22 }, { 5420, 0 }, { 5424, 808 },
			{ 5428, 28 }, { 5432, 0 },
			// MainForm.InitializeComponent: imageGroupBox (right of the grid) and imagePanel
			{ 5436, 11 }, { 5444, 0 }, { 5448, 3 }, { 5452, 0 }, { 5456, 840 }, { 5460, 122 }, { 5464, 148 },
			{ 5468, 514 }, { 5472, 2 }, { 5476, 0 }, { 5480, 15 }, { 5484, 0 }, { 5488, 6 }, { 5492, 22 }, { 5496, 136 },
			{ 5500, 484 }, { 5504, 0 },
			// MainForm.InitializeComponent: imageSlot1..6
			{ 5508, 3 }, { 5512, 3 }, { 5516, 130 }, { 5520, 70 }, { 5524, 0 }, { 5528, 3 }, { 5532, 79 }, { 5536, 130 },
			{ 5540, 70 }, { 5544, 1 }, { 5548, 3 }, { 5552, 155 }, { 5556, 130 }, { 5560, 70 }, { 5564, 2 }, { 5568, 3 },
			{ 5572, 231 }, { 5576, 130 }, { 5580, 70 }, { 5584, 3 }, { 5588, 3 }, { 5592, 307 }, { 5596, 130 },
			{ 5600, 70 }, { 5604, 4 }, { 5608, 3 }, { 5612, 383 }, { 5616, 130 }, { 5620, 70 }, { 5624, 5 },
			// MainForm.InitializeComponent: exitButton, exportButton (bottom right)
			{ 5628, 10 }, { 5636, 0 }, { 5640, 3 }, { 5644, 0 }, { 5648, 878 }, { 5652, 648 }, { 5656, 110 },
			{ 5660, 40 }, { 5664, 7 }, { 5668, 1 }, { 5672, 10 }, { 5680, 0 }, { 5684, 3 }, { 5688, 0 }, { 5692, 760 },
			{ 5696, 648 }, { 5700, 110 }, { 5704, 40 }, { 5708, 6 }, { 5712, 1 },
			// MainForm.InitializeComponent: profileButton, playButton (bottom left)
			{ 5716, 6 }, { 5724, 0 }, { 5728, 3 }, { 5732, 0 }, { 5736, 248 }, { 5740, 648 }, { 5744, 110 },
			{ 5748, 40 }, { 5752, 5 }, { 5756, 1 }, { 5760, 6 }, { 5768, 0 }, { 5772, 3 }, { 5776, 0 }, { 5780, 12 },
			{ 5784, 648 }, { 5788, 110 }, { 5792, 40 }, { 5796, 3 }, { 5800, 1 },
			// MainForm.InitializeComponent: infoLabel (under the title)
			{ 5804, 1 }, { 5812, 0 }, { 5816, 3 }, { 5820, 0 }, { 5824, 14 }, { 5828, 102 }, { 5832, 200 }, { 5836, 17 },
			{ 5840, 8 },
			// MainForm.InitializeComponent: importButton (hidden until needed)
			{ 5844, 6 }, { 5852, 0 }, { 5856, 3 }, { 5860, 0 }, { 5864, 130 }, { 5868, 648 }, { 5872, 110 },
			{ 5876, 40 }, { 5880, 4 }, { 5884, 1 }, { 5888, 0 },
			// MainForm.InitializeComponent: titleGroupBox, titleLabel, titlePictureBox
			{ 5892, 13 }, { 5896, 12 }, { 5900, 8 }, { 5904, 870 }, { 5908, 90 }, { 5912, 0 }, { 5916, 0 }, { 5924, 1 },
			{ 5928, 3 }, { 5932, 0 }, { 5936, 84 }, { 5940, 18 }, { 5944, 770 }, { 5948, 64 }, { 5952, 1 }, { 5956, 16 },
			{ 5960, 4 }, { 5964, 10 }, { 5968, 18 }, { 5972, 3 }, { 5976, 64 }, { 5980, 64 }, { 5984, 0 }, { 5988, 0 },
			// MainForm.InitializeComponent: logoPictureBox (top right)
			{ 5992, 9 }, { 5996, 892 }, { 6000, 12 }, { 6004, 96 }, { 6008, 86 }, { 6012, 4 }, { 6016, 9 }, { 6020, 0 },
			// MainForm.InitializeComponent: form (AutoScaleMode.Font, 1000x700, font, ResumeLayout(false))
			{ 6024, 1 }, { 6028, 1000 }, { 6032, 700 }, { 6040, 0 }, { 6044, 3 }, { 6048, 0 }, { 6052, 0 }, { 6056, 0 },
			{ 6060, 0 }, { 6064, 0 }, { 6068, 0 },
			// MainForm fields: normal and large row paddings
			{ 6080, 2 }, { 6084, 6 },
		};

		private static readonly Dictionary<int, float> Floats = new Dictionary<int, float>
		{
			// PageEditorForm.InitializeComponent: button fonts, AutoScaleDimensions, form font
			{ 512, 9.75F }, { 556, 9.75F }, { 656, 6F }, { 660, 13F }, { 676, 8.25F },
			// MainForm.InitializeComponent: font sizes
			{ 5148, 9.75F }, { 5296, 9.75F }, { 5396, 9.75F }, { 5440, 8.25F }, { 5632, 9.75F }, { 5676, 9.75F },
			{ 5720, 9.75F }, { 5764, 9.75F }, { 5808, 8.25F }, { 5848, 9.75F }, { 5920, 14.25F }, { 6036, 8.25F },
			// MainForm fields: headerFontScale, columnFontScale
			{ 6072, 1.5F }, { 6076, 1.25F },
		};

		private static readonly Dictionary<int, double> Doubles = new Dictionary<int, double>
		{
			// ProtectedFile.StoreRate: divisor
			{ 3896, 100.0 },
			// IsRangeValid: start and end values before parsing
			{ 4932, 0.0 }, { 4940, 0.0 },
		};

		public static int GetInt(int id)
		{
			return Lookup(Ints, id);
		}

		public static float GetFloat(int id)
		{
			return Lookup(Floats, id);
		}

		public static double GetDouble(int id)
		{
			return Lookup(Doubles, id);
		}

		private static T Lookup<T>(Dictionary<int, T> table, int id)
		{
			T value;
			if (!table.TryGetValue(id, out value))
			{
				throw new ArgumentOutOfRangeException("id", id, "No constant of type " + typeof(T).Name + " has this id.");
			}

			return value;
		}
	}
}
