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
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            // Runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cancelButton = new global::System.Windows.Forms.Button();
            this.okButton = new global::System.Windows.Forms.Button();
            this.titleTextBox = new global::System.Windows.Forms.RichTextBox();
            this.bodyTextBox = new global::System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            this.cancelButton.Anchor = ((global::System.Windows.Forms.AnchorStyles)ConstantTable.GetInt(508));
            this.cancelButton.Font = new global::System.Drawing.Font(StringTable.GetString(885), ConstantTable.GetFloat(512), ((global::System.Drawing.FontStyle)ConstantTable.GetInt(516)), ((global::System.Drawing.GraphicsUnit)ConstantTable.GetInt(520)), ((byte)ConstantTable.GetInt(524)));
            this.cancelButton.Location = new global::System.Drawing.Point(ConstantTable.GetInt(528), ConstantTable.GetInt(532));
            this.cancelButton.Name = StringTable.GetString(896);
            this.cancelButton.Size = new global::System.Drawing.Size(ConstantTable.GetInt(536), ConstantTable.GetInt(540));
            this.cancelButton.TabIndex = ConstantTable.GetInt(544);
            this.cancelButton.Text = StringTable.GetString(917);
            this.cancelButton.UseVisualStyleBackColor = ConstantTable.GetInt(548) != 0;
            this.cancelButton.Click += new global::System.EventHandler(this.cancelButton_Click);
            this.okButton.Anchor = ((global::System.Windows.Forms.AnchorStyles)ConstantTable.GetInt(552));
            this.okButton.Font = new global::System.Drawing.Font(StringTable.GetString(885), ConstantTable.GetFloat(556), ((global::System.Drawing.FontStyle)ConstantTable.GetInt(560)), ((global::System.Drawing.GraphicsUnit)ConstantTable.GetInt(564)), ((byte)ConstantTable.GetInt(568)));
            this.okButton.Location = new global::System.Drawing.Point(ConstantTable.GetInt(572), ConstantTable.GetInt(576));
            this.okButton.Name = StringTable.GetString(934);
            this.okButton.Size = new global::System.Drawing.Size(ConstantTable.GetInt(580), ConstantTable.GetInt(584));
            this.okButton.TabIndex = ConstantTable.GetInt(588);
            this.okButton.Text = StringTable.GetString(953);
            this.okButton.UseVisualStyleBackColor = ConstantTable.GetInt(592) != 0;
            this.okButton.Click += new global::System.EventHandler(this.okButton_Click);
            this.titleTextBox.Anchor = ((global::System.Windows.Forms.AnchorStyles)ConstantTable.GetInt(596));
            this.titleTextBox.BackColor = global::System.Drawing.SystemColors.Window;
            this.titleTextBox.Location = new global::System.Drawing.Point(ConstantTable.GetInt(600), ConstantTable.GetInt(604));
            this.titleTextBox.Name = StringTable.GetString(968);
            this.titleTextBox.ReadOnly = ConstantTable.GetInt(608) != 0;
            this.titleTextBox.Size = new global::System.Drawing.Size(ConstantTable.GetInt(612), ConstantTable.GetInt(616));
            this.titleTextBox.TabIndex = ConstantTable.GetInt(620);
            this.titleTextBox.Text = "";
            this.bodyTextBox.Anchor = ((global::System.Windows.Forms.AnchorStyles)ConstantTable.GetInt(624));
            this.bodyTextBox.BorderStyle = ((global::System.Windows.Forms.BorderStyle)ConstantTable.GetInt(628));
            this.bodyTextBox.Location = new global::System.Drawing.Point(ConstantTable.GetInt(632), ConstantTable.GetInt(636));
            this.bodyTextBox.Name = StringTable.GetString(991);
            this.bodyTextBox.ReadOnly = ConstantTable.GetInt(640) != 0;
            this.bodyTextBox.Size = new global::System.Drawing.Size(ConstantTable.GetInt(644), ConstantTable.GetInt(648));
            this.bodyTextBox.TabIndex = ConstantTable.GetInt(652);
            this.bodyTextBox.Text = "";
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(ConstantTable.GetFloat(656), ConstantTable.GetFloat(660));
            this.AutoScaleMode = ((global::System.Windows.Forms.AutoScaleMode)ConstantTable.GetInt(664));
            this.ClientSize = new global::System.Drawing.Size(ConstantTable.GetInt(668), ConstantTable.GetInt(672));
            this.Controls.Add(this.bodyTextBox);
            this.Controls.Add(this.titleTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Font = new global::System.Drawing.Font(StringTable.GetString(885), ConstantTable.GetFloat(676), ((global::System.Drawing.FontStyle)ConstantTable.GetInt(680)), ((global::System.Drawing.GraphicsUnit)ConstantTable.GetInt(684)), ((byte)ConstantTable.GetInt(688)));
            this.MinimizeBox = ConstantTable.GetInt(692) != 0;
            this.Name = StringTable.GetString(1026);
            this.ShowInTaskbar = ConstantTable.GetInt(696) != 0;
            this.StartPosition = ((global::System.Windows.Forms.FormStartPosition)ConstantTable.GetInt(700));
            this.Text = StringTable.GetString(1057);
            this.Load += new global::System.EventHandler(this.PageEditorForm_Load);
            this.ResumeLayout(ConstantTable.GetInt(704) != 0);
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
            MessageText.Translate(this);
            try
            {
                // If building the caption throws, the two text boxes are never filled, because the
                // catch skips the remaining assignments.
                this.Text = string.Concat(MessageText.Translate(StringTable.GetString(1086)), StringTable.GetString(1111), this.pageName);
                this.titleTextBox.Text = this.titleText;
                this.bodyTextBox.Text = this.bodyText;
            }
            catch (global::System.Exception ex)
            {
                // On any failure, only the confirm button's state changes; cancel still works, and
                // the error text includes the exception.
                this.okButton.Enabled = ConstantTable.GetInt(712) != 0;
                global::System.Windows.Forms.MessageBox.Show(string.Concat(MessageText.Translate(StringTable.GetString(1116)), StringTable.GetString(1157), ex.Message), MessageText.Translate(StringTable.GetString(1160)), ((global::System.Windows.Forms.MessageBoxButtons)ConstantTable.GetInt(716)), ((global::System.Windows.Forms.MessageBoxIcon)ConstantTable.GetInt(720)));
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.isActive = ConstantTable.GetInt(724) != 0;
            this.Close();
        }

        /// <summary>
        /// Mirrors okButton_Click except for which constant sets isActive.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.isActive = ConstantTable.GetInt(728) != 0;
            this.Close();
        }
    }
}
