namespace prinelio.belvodex.Word.Dialogs
{
    partial class ImportPicturesFromFolder
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.PictureFolder = new System.Windows.Forms.TextBox();
            this.GetFolder = new System.Windows.Forms.Button();
            this.Recursive = new System.Windows.Forms.CheckBox();
            this.EmbedPictures = new System.Windows.Forms.RadioButton();
            this.LinkPictures = new System.Windows.Forms.RadioButton();
            this.EmbedAndLinkPictures = new System.Windows.Forms.RadioButton();
            this.EnablePictureTitle = new System.Windows.Forms.CheckBox();
            this.TitlePanel = new System.Windows.Forms.Panel();
            this.UseTitleAsAlternativetext = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ParagraphStyle = new System.Windows.Forms.ComboBox();
            this.HideBuiltIn = new System.Windows.Forms.CheckBox();
            this.Progress = new System.Windows.Forms.ProgressBar();
            this.ImportPictures = new System.Windows.Forms.Button();
            this.PictureTitleWord = new System.Windows.Forms.RadioButton();
            this.PictureTitleFilename = new System.Windows.Forms.RadioButton();
            this.PictureTitleCustom = new System.Windows.Forms.RadioButton();
            this.CustomPictureTitle = new System.Windows.Forms.TextBox();
            this.TitlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(66, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Verzeichnis:";
            // 
            // PictureFolder
            // 
            this.PictureFolder.Location = new System.Drawing.Point(110, 12);
            this.PictureFolder.Size = new System.Drawing.Size(230, 23);
            this.PictureFolder.Name = "PictureFolder";
            this.PictureFolder.TabIndex = 1;
            this.PictureFolder.TextChanged += new System.EventHandler(this.RefreshPictures);
            // 
            // GetFolder
            // 
            this.GetFolder.Location = new System.Drawing.Point(346, 11);
            this.GetFolder.Size = new System.Drawing.Size(30, 25);
            this.GetFolder.Name = "GetFolder";
            this.GetFolder.TabIndex = 2;
            this.GetFolder.Text = "...";
            this.GetFolder.UseVisualStyleBackColor = true;
            this.GetFolder.Click += new System.EventHandler(this.GetFolder_Click);
            // 
            // Recursive
            // 
            this.Recursive.AutoSize = true;
            this.Recursive.Location = new System.Drawing.Point(110, 41);
            this.Recursive.Size = new System.Drawing.Size(190, 19);
            this.Recursive.Name = "Recursive";
            this.Recursive.TabIndex = 3;
            this.Recursive.Text = "Unterverzeichnisse einbeziehen";
            this.Recursive.UseVisualStyleBackColor = true;
            this.Recursive.CheckedChanged += new System.EventHandler(this.RefreshPictures);
            // 
            // EmbedPictures
            // 
            this.EmbedPictures.AutoSize = true;
            this.EmbedPictures.Checked = true;
            this.EmbedPictures.Location = new System.Drawing.Point(12, 70);
            this.EmbedPictures.Size = new System.Drawing.Size(80, 19);
            this.EmbedPictures.Name = "EmbedPictures";
            this.EmbedPictures.TabIndex = 4;
            this.EmbedPictures.TabStop = true;
            this.EmbedPictures.Text = "Einbetten";
            this.EmbedPictures.UseVisualStyleBackColor = true;
            // 
            // LinkPictures
            // 
            this.LinkPictures.AutoSize = true;
            this.LinkPictures.Location = new System.Drawing.Point(110, 70);
            this.LinkPictures.Size = new System.Drawing.Size(85, 19);
            this.LinkPictures.Name = "LinkPictures";
            this.LinkPictures.TabIndex = 5;
            this.LinkPictures.Text = "Verknüpfen";
            this.LinkPictures.UseVisualStyleBackColor = true;
            // 
            // EmbedAndLinkPictures
            // 
            this.EmbedAndLinkPictures.AutoSize = true;
            this.EmbedAndLinkPictures.Location = new System.Drawing.Point(210, 70);
            this.EmbedAndLinkPictures.Size = new System.Drawing.Size(165, 19);
            this.EmbedAndLinkPictures.Name = "EmbedAndLinkPictures";
            this.EmbedAndLinkPictures.TabIndex = 6;
            this.EmbedAndLinkPictures.Text = "Einbetten und verknüpfen";
            this.EmbedAndLinkPictures.UseVisualStyleBackColor = true;
            // 
            // EnablePictureTitle
            // 
            this.EnablePictureTitle.AutoSize = true;
            this.EnablePictureTitle.Checked = true;
            this.EnablePictureTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EnablePictureTitle.Location = new System.Drawing.Point(12, 100);
            this.EnablePictureTitle.Size = new System.Drawing.Size(130, 19);
            this.EnablePictureTitle.Name = "EnablePictureTitle";
            this.EnablePictureTitle.TabIndex = 7;
            this.EnablePictureTitle.Text = "Beschriftung einfügen";
            this.EnablePictureTitle.UseVisualStyleBackColor = true;
            // 
            // TitlePanel
            // 
            this.TitlePanel.Controls.Add(this.CustomPictureTitle);
            this.TitlePanel.Controls.Add(this.PictureTitleCustom);
            this.TitlePanel.Controls.Add(this.PictureTitleFilename);
            this.TitlePanel.Controls.Add(this.PictureTitleWord);
            this.TitlePanel.Location = new System.Drawing.Point(12, 122);
            this.TitlePanel.Size = new System.Drawing.Size(364, 52);
            this.TitlePanel.Name = "TitlePanel";
            this.TitlePanel.TabIndex = 8;
            // 
            // PictureTitleWord
            // 
            this.PictureTitleWord.AutoSize = true;
            this.PictureTitleWord.Checked = true;
            this.PictureTitleWord.Location = new System.Drawing.Point(0, 2);
            this.PictureTitleWord.Size = new System.Drawing.Size(80, 19);
            this.PictureTitleWord.Name = "PictureTitleWord";
            this.PictureTitleWord.TabIndex = 0;
            this.PictureTitleWord.TabStop = true;
            this.PictureTitleWord.Text = "Abbildung";
            this.PictureTitleWord.UseVisualStyleBackColor = true;
            // 
            // PictureTitleFilename
            // 
            this.PictureTitleFilename.AutoSize = true;
            this.PictureTitleFilename.Location = new System.Drawing.Point(98, 2);
            this.PictureTitleFilename.Size = new System.Drawing.Size(85, 19);
            this.PictureTitleFilename.Name = "PictureTitleFilename";
            this.PictureTitleFilename.TabIndex = 1;
            this.PictureTitleFilename.Text = "Dateiname";
            this.PictureTitleFilename.UseVisualStyleBackColor = true;
            // 
            // PictureTitleCustom
            // 
            this.PictureTitleCustom.AutoSize = true;
            this.PictureTitleCustom.Location = new System.Drawing.Point(0, 28);
            this.PictureTitleCustom.Size = new System.Drawing.Size(95, 19);
            this.PictureTitleCustom.Name = "PictureTitleCustom";
            this.PictureTitleCustom.TabIndex = 2;
            this.PictureTitleCustom.Text = "eigener Titel:";
            this.PictureTitleCustom.UseVisualStyleBackColor = true;
            // 
            // CustomPictureTitle
            // 
            this.CustomPictureTitle.Location = new System.Drawing.Point(98, 26);
            this.CustomPictureTitle.Size = new System.Drawing.Size(230, 23);
            this.CustomPictureTitle.Name = "CustomPictureTitle";
            this.CustomPictureTitle.TabIndex = 3;
            // 
            // UseTitleAsAlternativetext
            // 
            this.UseTitleAsAlternativetext.AutoSize = true;
            this.UseTitleAsAlternativetext.Checked = true;
            this.UseTitleAsAlternativetext.CheckState = System.Windows.Forms.CheckState.Checked;
            this.UseTitleAsAlternativetext.Location = new System.Drawing.Point(12, 180);
            this.UseTitleAsAlternativetext.Size = new System.Drawing.Size(160, 19);
            this.UseTitleAsAlternativetext.Name = "UseTitleAsAlternativetext";
            this.UseTitleAsAlternativetext.TabIndex = 9;
            this.UseTitleAsAlternativetext.Text = "Titel als Alternativtext";
            this.UseTitleAsAlternativetext.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 211);
            this.label2.Size = new System.Drawing.Size(82, 15);
            this.label2.Name = "label2";
            this.label2.TabIndex = 10;
            this.label2.Text = "Absatzformat:";
            // 
            // ParagraphStyle
            // 
            this.ParagraphStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ParagraphStyle.FormattingEnabled = true;
            this.ParagraphStyle.Location = new System.Drawing.Point(110, 208);
            this.ParagraphStyle.Size = new System.Drawing.Size(150, 23);
            this.ParagraphStyle.Name = "ParagraphStyle";
            this.ParagraphStyle.TabIndex = 11;
            // 
            // HideBuiltIn
            // 
            this.HideBuiltIn.AutoSize = true;
            this.HideBuiltIn.Location = new System.Drawing.Point(266, 210);
            this.HideBuiltIn.Size = new System.Drawing.Size(110, 19);
            this.HideBuiltIn.Name = "HideBuiltIn";
            this.HideBuiltIn.TabIndex = 12;
            this.HideBuiltIn.Text = "ohne integrierte";
            this.HideBuiltIn.UseVisualStyleBackColor = true;
            this.HideBuiltIn.CheckedChanged += new System.EventHandler(this.HideBuiltIn_CheckedChanged);
            // 
            // Progress
            // 
            this.Progress.Location = new System.Drawing.Point(12, 240);
            this.Progress.Size = new System.Drawing.Size(234, 23);
            this.Progress.Name = "Progress";
            this.Progress.TabIndex = 13;
            // 
            // ImportPictures
            // 
            this.ImportPictures.Location = new System.Drawing.Point(252, 240);
            this.ImportPictures.Size = new System.Drawing.Size(124, 23);
            this.ImportPictures.Name = "ImportPictures";
            this.ImportPictures.TabIndex = 14;
            this.ImportPictures.Text = "Einlesen";
            this.ImportPictures.UseVisualStyleBackColor = true;
            this.ImportPictures.Click += new System.EventHandler(this.ImportPictures_Click);
            // 
            // ImportPicturesFromFolder
            // 
            this.AcceptButton = this.ImportPictures;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 275);
            this.Controls.Add(this.ImportPictures);
            this.Controls.Add(this.Progress);
            this.Controls.Add(this.HideBuiltIn);
            this.Controls.Add(this.ParagraphStyle);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.UseTitleAsAlternativetext);
            this.Controls.Add(this.TitlePanel);
            this.Controls.Add(this.EnablePictureTitle);
            this.Controls.Add(this.EmbedAndLinkPictures);
            this.Controls.Add(this.LinkPictures);
            this.Controls.Add(this.EmbedPictures);
            this.Controls.Add(this.Recursive);
            this.Controls.Add(this.GetFolder);
            this.Controls.Add(this.PictureFolder);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportPicturesFromFolder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bilder aus Verzeichnis einlesen";
            this.Load += new System.EventHandler(this.ImportPicturesFromFolder_Load);
            this.TitlePanel.ResumeLayout(false);
            this.TitlePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox PictureFolder;
        private System.Windows.Forms.Button GetFolder;
        private System.Windows.Forms.CheckBox Recursive;
        private System.Windows.Forms.RadioButton EmbedPictures;
        private System.Windows.Forms.RadioButton LinkPictures;
        private System.Windows.Forms.RadioButton EmbedAndLinkPictures;
        private System.Windows.Forms.CheckBox EnablePictureTitle;
        private System.Windows.Forms.Panel TitlePanel;
        private System.Windows.Forms.CheckBox UseTitleAsAlternativetext;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox ParagraphStyle;
        private System.Windows.Forms.CheckBox HideBuiltIn;
        private System.Windows.Forms.ProgressBar Progress;
        private System.Windows.Forms.Button ImportPictures;
        private System.Windows.Forms.RadioButton PictureTitleWord;
        private System.Windows.Forms.RadioButton PictureTitleFilename;
        private System.Windows.Forms.RadioButton PictureTitleCustom;
        private System.Windows.Forms.TextBox CustomPictureTitle;
    }
}
