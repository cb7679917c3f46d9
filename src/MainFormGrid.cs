using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace App
{
	public sealed partial class MainForm
	{
		/// <summary>
		/// Fills the grid with one row per file of the active tab, marks the oldest, latest and
		/// selected rows, shows the import button and, while copyToClipboard is raised, copies the
		/// rows to the clipboard.
		/// </summary>
		private void UpdateControlStates()
		{
			StringBuilder text=new StringBuilder();

			for (int i=0;i < fileCount;i++)
				{
				ProtectedFile f=files[i];
				string date=f.ExpiryDate.ToShortDateString();
				int row=fileGrid.Rows.Add(fileNames[i],slabPictures[GetStateImageIndex(f)].Image,date,f.LicenseTypeName,f.StartTime,f.RemainingDays);

				if (i == oldestIndex) fileGrid.Rows[row].DefaultCellStyle.BackColor=Color.LightYellow;
				if (i == latestIndex) fileGrid.Rows[row].DefaultCellStyle.BackColor=Color.LightGreen;

				text.AppendLine(string.Join("\t",fileNames[i],date,f.LicenseTypeName,f.StartTime,f.RemainingDays.ToString()));
				}

			fileGrid.ClearSelection();
			if (selectedIndex >= 0 && selectedIndex < fileCount) fileGrid.Rows[selectedIndex].Selected=true;

			importButton.Visible=selectedIndex >= 0 && importSucceeded == false;

			if (copyToClipboard && text.Length > 0) Clipboard.SetText(text.ToString());
		}

		/// <summary>
		/// Index into slabPictures: 0 active, 1 near expiry, 2 expired, 3 not active. The credit
		/// pictures (4, 5) are not used, as a file shows no credit amount.
		/// </summary>
		private static int GetStateImageIndex(ProtectedFile f)
		{
			if (f.IsUsable)
				{
				return f.RemainingDays > 0 && f.RemainingDays <= 7 ? 1 : 0;
				}
			if (f.IsExpired) return 2;
			return 3;
		}

		private void fileGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex != descriptionColumn.Index) return;

			FileReport report=new FileReport(files[e.RowIndex]);
			PageEditorForm page=new PageEditorForm();
			page.pageName=fileNames[e.RowIndex];
			page.titleText=string.Join(Environment.NewLine,report.HeaderLines);
			page.bodyText=string.Join(Environment.NewLine,report.DetailLines);
			page.ShowDialog();
			page.Dispose();
		}
	}
}
