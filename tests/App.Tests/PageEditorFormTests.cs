using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	public class PageEditorFormTests
	{
		private static PageEditorForm Shown()
		{
			// The fields are set before Show because Load copies them into the text boxes.
			var page = new PageEditorForm { pageName = "a.lic", titleText = "Licensee: Jane Doe", bodyText = "File: /tmp/a.lic" };
			page.Show();
			return page;
		}

		[Fact]
		public void LoadFillsThePageAndOkOrCancelSetsIsActive()
		{
			PageEditorForm page = Shown();
			Assert.False(page.isActive);
			Assert.Equal("Licensee: Jane Doe", Ui.Get<RichTextBox>(page, "titleTextBox").Text);
			Assert.Equal("File: /tmp/a.lic", Ui.Get<RichTextBox>(page, "bodyTextBox").Text);
			Assert.True(Ui.Get<Button>(page, "okButton").Enabled);

			// The page is shown modeless, so closing it through either button disposes it. Only OK
			// sets isActive.
			Ui.Get<Button>(page, "okButton").PerformClick();
			Assert.True(page.isActive);
			Assert.True(page.IsDisposed);

			page = Shown();
			Ui.Get<Button>(page, "cancelButton").PerformClick();
			Assert.False(page.isActive);
			Assert.True(page.IsDisposed);
		}
	}
}
