using System.IO;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// Lists the files of SourcePath and shows BackupPath. ShowDialog throws LoaderException when
	/// SourcePath is not a folder.
	/// </summary>
	public sealed class PlayerForm : Form
	{
		private readonly ListBox fileList=new ListBox();
		private readonly Label backupLabel=new Label();
		private readonly Button okButton=new Button();

		public PlayerForm()
		{
			Text="Player";
			backupLabel.Dock=DockStyle.Top;
			fileList.Dock=DockStyle.Fill;
			okButton.Text="OK";
			okButton.Dock=DockStyle.Bottom;
			okButton.DialogResult=DialogResult.OK;
			AcceptButton=okButton;
			// Docking lays out the last-added controls first. Adding the Fill list first makes it
			// take only the space left by the label and button.
			Controls.Add(fileList);
			Controls.Add(backupLabel);
			Controls.Add(okButton);
		}

		public string SourcePath { get; set; }

		public string BackupPath { get; set; }

		/// <summary>
		/// This method is declared with new, not override, so a call through a Form reference skips
		/// the check and the list refresh.
		/// </summary>
		public new DialogResult ShowDialog()
		{
			// Directory.Exists is false for a null or empty SourcePath, so those throw too.
			if (Directory.Exists(SourcePath) == false) throw new LoaderException("Source not found",SourcePath);

			fileList.Items.Clear();
			foreach (string file in Directory.GetFiles(SourcePath))
			{
				fileList.Items.Add(Path.GetFileName(file));
			}
			backupLabel.Text=BackupPath;
			return base.ShowDialog();
		}
	}
}
