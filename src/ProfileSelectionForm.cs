using System.IO;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// Lists the profiles (the sub-folders of MessageText.DataPath) with OK and Cancel.
	/// </summary>
	public sealed class ProfileSelectionForm : Form
	{
		private readonly ListBox profileList=new ListBox();
		private readonly FlowLayoutPanel buttonPanel=new FlowLayoutPanel();
		private readonly Button okButton=new Button();
		private readonly Button cancelButton=new Button();

		public ProfileSelectionForm()
		{
			Text="Profiles";
			profileList.Dock=DockStyle.Fill;
			// Read once, at construction. DataPath creates the folder, so a first run shows an
			// empty list rather than failing.
			foreach (string folder in Directory.GetDirectories(MessageText.DataPath))
			{
				profileList.Items.Add(Path.GetFileName(folder));
			}

			okButton.Text="OK";
			okButton.DialogResult=DialogResult.OK;
			cancelButton.Text="Cancel";
			cancelButton.DialogResult=DialogResult.Cancel;
			buttonPanel.Dock=DockStyle.Bottom;
			buttonPanel.AutoSize=true;
			buttonPanel.FlowDirection=FlowDirection.RightToLeft;
			// With RightToLeft flow, Cancel (added first) sits at the right and OK sits to its
			// left.
			buttonPanel.Controls.Add(cancelButton);
			buttonPanel.Controls.Add(okButton);
			AcceptButton=okButton;
			CancelButton=cancelButton;

			// Fill is added first because docking lays out later-added controls first.
			Controls.Add(profileList);
			Controls.Add(buttonPanel);
		}
	}
}
