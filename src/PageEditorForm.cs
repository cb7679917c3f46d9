using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace App
{
    public sealed class PageEditorForm : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.IContainer components;

        private global::System.Windows.Forms.Button cancelButton;

        private global::System.Windows.Forms.Button okButton;

        private global::System.Windows.Forms.RichTextBox titleTextBox;

        private global::System.Windows.Forms.RichTextBox bodyTextBox;

        public string pageName;

        public string titleText;

        public string bodyText;

        public bool isActive;

        public PageEditorForm()
        {
            this.InitializeComponent();
            this.isActive = ConstantTable.GetInt(732) != 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The container exists only when designer components were added, so a null check
                // is needed.
                if (!(this.components == null))
                {
                    InstanceHolder023.Apply(this.components);
                }
            }

            // Runs whether or not disposing is true.
            InstanceHolder136.Invoke(this, disposing);
        }

        private void InitializeComponent()
        {
            this.cancelButton = new global::System.Windows.Forms.Button();
            this.okButton = new global::System.Windows.Forms.Button();
            this.titleTextBox = new global::System.Windows.Forms.RichTextBox();
            this.bodyTextBox = new global::System.Windows.Forms.RichTextBox();
            SingletonHolder039.Invoke(this);
            SingletonHolder126.Apply(this.cancelButton, ((global::System.Windows.Forms.AnchorStyles)ConstantTable.GetInt(508)));
            InstanceHolder033.Apply(this.cancelButton, SingletonHolder027.Invoke(StringTable.GetString(885), ConstantTable.GetFloat(512), ((global::System.Drawing.FontStyle)ConstantTable.GetInt(516)), ((global::System.Drawing.GraphicsUnit)ConstantTable.GetInt(520)), ((byte)ConstantTable.GetInt(524))));
            SingletonHolder078.Apply(this.cancelButton, new global::System.Drawing.Point(ConstantTable.GetInt(528), ConstantTable.GetInt(532)));
            InstanceHolder002.Apply(this.cancelButton, StringTable.GetString(896));
            SingletonHolder053.Apply(this.cancelButton, new global::System.Drawing.Size(ConstantTable.GetInt(536), ConstantTable.GetInt(540)));
            SingletonHolder137.Apply(this.cancelButton, ConstantTable.GetInt(544));
            TextProxy.Apply(this.cancelButton, StringTable.GetString(917));
            InstanceHolder089.Apply(this.cancelButton, ConstantTable.GetInt(548) != 0);
            InstanceHolder123.Apply(this.cancelButton, new global::System.EventHandler(this.cancelButton_Click));
            SingletonHolder126.Apply(this.okButton, ((global::System.Windows.Forms.AnchorStyles)ConstantTable.GetInt(552)));
            InstanceHolder033.Apply(this.okButton, SingletonHolder027.Invoke(StringTable.GetString(885), ConstantTable.GetFloat(556), ((global::System.Drawing.FontStyle)ConstantTable.GetInt(560)), ((global::System.Drawing.GraphicsUnit)ConstantTable.GetInt(564)), ((byte)ConstantTable.GetInt(568))));
            SingletonHolder078.Apply(this.okButton, new global::System.Drawing.Point(ConstantTable.GetInt(572), ConstantTable.GetInt(576)));
            InstanceHolder002.Apply(this.okButton, StringTable.GetString(934));
            SingletonHolder053.Apply(this.okButton, new global::System.Drawing.Size(ConstantTable.GetInt(580), ConstantTable.GetInt(584)));
            SingletonHolder137.Apply(this.okButton, ConstantTable.GetInt(588));
            TextProxy.Apply(this.okButton, StringTable.GetString(953));
            InstanceHolder089.Apply(this.okButton, ConstantTable.GetInt(592) != 0);
            InstanceHolder123.Apply(this.okButton, new global::System.EventHandler(this.okButton_Click));
            SingletonHolder126.Apply(this.titleTextBox, ((global::System.Windows.Forms.AnchorStyles)ConstantTable.GetInt(596)));
            InstanceHolder108.Apply(this.titleTextBox, InstanceHolder126.Invoke());
            SingletonHolder078.Apply(this.titleTextBox, new global::System.Drawing.Point(ConstantTable.GetInt(600), ConstantTable.GetInt(604)));
            InstanceHolder002.Apply(this.titleTextBox, StringTable.GetString(968));
            InstanceHolder042.Apply(this.titleTextBox, ConstantTable.GetInt(608) != 0);
            SingletonHolder053.Apply(this.titleTextBox, new global::System.Drawing.Size(ConstantTable.GetInt(612), ConstantTable.GetInt(616)));
            SingletonHolder137.Apply(this.titleTextBox, ConstantTable.GetInt(620));
            TextProxy.Apply(this.titleTextBox, "");
            SingletonHolder126.Apply(this.bodyTextBox, ((global::System.Windows.Forms.AnchorStyles)ConstantTable.GetInt(624)));
            SingletonHolder015.Apply(this.bodyTextBox, ((global::System.Windows.Forms.BorderStyle)ConstantTable.GetInt(628)));
            SingletonHolder078.Apply(this.bodyTextBox, new global::System.Drawing.Point(ConstantTable.GetInt(632), ConstantTable.GetInt(636)));
            InstanceHolder002.Apply(this.bodyTextBox, StringTable.GetString(991));
            InstanceHolder042.Apply(this.bodyTextBox, ConstantTable.GetInt(640) != 0);
            SingletonHolder053.Apply(this.bodyTextBox, new global::System.Drawing.Size(ConstantTable.GetInt(644), ConstantTable.GetInt(648)));
            SingletonHolder137.Apply(this.bodyTextBox, ConstantTable.GetInt(652));
            TextProxy.Apply(this.bodyTextBox, "");
            SingletonHolder017.Invoke(this, new global::System.Drawing.SizeF(ConstantTable.GetFloat(656), ConstantTable.GetFloat(660)));
            SingletonHolder031.Invoke(this, ((global::System.Windows.Forms.AutoScaleMode)ConstantTable.GetInt(664)));
            SingletonHolder110.Invoke(this, new global::System.Drawing.Size(ConstantTable.GetInt(668), ConstantTable.GetInt(672)));
            ControlAddProxy.Apply(InstanceHolder047.Invoke(this), this.bodyTextBox);
            ControlAddProxy.Apply(InstanceHolder047.Invoke(this), this.titleTextBox);
            ControlAddProxy.Apply(InstanceHolder047.Invoke(this), this.okButton);
            ControlAddProxy.Apply(InstanceHolder047.Invoke(this), this.cancelButton);
            InstanceHolder033.Apply(this, SingletonHolder027.Invoke(StringTable.GetString(885), ConstantTable.GetFloat(676), ((global::System.Drawing.FontStyle)ConstantTable.GetInt(680)), ((global::System.Drawing.GraphicsUnit)ConstantTable.GetInt(684)), ((byte)ConstantTable.GetInt(688))));
            InstanceHolder110.Invoke(this, ConstantTable.GetInt(692) != 0);
            InstanceHolder002.Invoke(this, StringTable.GetString(1026));
            Holder29.Invoke(this, ConstantTable.GetInt(696) != 0);
            SingletonHolder025.Invoke(this, ((global::System.Windows.Forms.FormStartPosition)ConstantTable.GetInt(700)));
            TextProxy.Apply(this, StringTable.GetString(1057));
            InstanceHolder044.Invoke(this, new global::System.EventHandler(this.PageEditorForm_Load));
            InstanceHolder031.Invoke(this, ConstantTable.GetInt(704) != 0);
        }

        /// <summary>
        /// Fills the caption and text boxes from the public fields, which must be set before the
        /// form loads.
        /// </summary>
        private void PageEditorForm_Load(object sender, EventArgs e)
        {
            this.isActive = ConstantTable.GetInt(708) != 0;
            // Translates the form's own controls first, so the caption and page text set below are
            // not passed through this translation.
            MessageText.Translate((global::System.Windows.Forms.Control)this);
            try
            {
                // If building the caption throws, the two text boxes are never filled, because the
                // catch skips the remaining assignments.
                TextProxy.Apply(this, InstanceHolder102.Invoke(MessageText.Translate(StringTable.GetString(1086)), StringTable.GetString(1111), this.pageName));
                Holder82.Apply(this.titleTextBox, this.titleText);
                Holder82.Apply(this.bodyTextBox, this.bodyText);
            }
            catch (global::System.Exception ex)
            {
                // On any failure, only the confirm button's state changes; cancel still works, and
                // the error text includes the exception.
                SingletonHolder004.Apply(this.okButton, ConstantTable.GetInt(712) != 0);
                InstanceHolder113.Invoke(InstanceHolder102.Invoke(MessageText.Translate(StringTable.GetString(1116)), StringTable.GetString(1157), InstanceHolder043.Apply(ex)), MessageText.Translate(StringTable.GetString(1160)), ((global::System.Windows.Forms.MessageBoxButtons)ConstantTable.GetInt(716)), ((global::System.Windows.Forms.MessageBoxIcon)ConstantTable.GetInt(720)));
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.isActive = ConstantTable.GetInt(724) != 0;
            SingletonHolder010.Invoke(this);
        }

        /// <summary>
        /// Mirrors okButton_Click except for which constant sets isActive.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.isActive = ConstantTable.GetInt(728) != 0;
            SingletonHolder010.Invoke(this);
        }
    }
}
