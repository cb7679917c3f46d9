using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// An image with its text beside it.
	/// </summary>
	public sealed class ImageSlot : UserControl
	{
		private readonly PictureBox picture=new PictureBox();
		private readonly Label label=new Label();

		public ImageSlot()
		{
			picture.Dock=DockStyle.Left;
			picture.Width=24;
			picture.SizeMode=PictureBoxSizeMode.Zoom;
			label.Dock=DockStyle.Fill;
			label.TextAlign=ContentAlignment.MiddleLeft;
			Controls.Add(label);
			Controls.Add(picture);
		}

		public Image SlotImage
		{
			get { return picture.Image; }
			set { picture.Image=value; }
		}

		[Browsable(true)]
		public override string Text
		{
			get { return label.Text; }
			set { label.Text=value; }
		}
	}
}
