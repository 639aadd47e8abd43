namespace prinelio.belvodex.Word.Dialogs
{
    partial class AbbreviationTOC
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
            this.ParagraphStyle = new System.Windows.Forms.ComboBox();
            this.OnlyTemplateFormats = new System.Windows.Forms.CheckBox();
            this.WithUnusedAbbreviations = new System.Windows.Forms.CheckBox();
            this.Insert = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ParagraphStyle
            // 
            this.ParagraphStyle.FormattingEnabled = true;
            this.ParagraphStyle.Location = new System.Drawing.Point(12, 12);
            this.ParagraphStyle.Name = "ParagraphStyle";
            this.ParagraphStyle.Size = new System.Drawing.Size(247, 23);
            this.ParagraphStyle.TabIndex = 0;
            // 
            // OnlyTemplateFormats
            // 
            this.OnlyTemplateFormats.AutoSize = true;
            this.OnlyTemplateFormats.Location = new System.Drawing.Point(12, 44);
            this.OnlyTemplateFormats.Name = "OnlyTemplateFormats";
            this.OnlyTemplateFormats.Size = new System.Drawing.Size(88, 19);
            this.OnlyTemplateFormats.TabIndex = 1;
            this.OnlyTemplateFormats.Text = "von Vorlage";
            this.OnlyTemplateFormats.UseVisualStyleBackColor = true;
            this.OnlyTemplateFormats.CheckedChanged += new System.EventHandler(this.OnlyTemplateFormats_CheckedChanged);
            // 
            // WithUnusedAbbreviations
            // 
            this.WithUnusedAbbreviations.AutoSize = true;
            this.WithUnusedAbbreviations.Location = new System.Drawing.Point(12, 69);
            this.WithUnusedAbbreviations.Name = "WithUnusedAbbreviations";
            this.WithUnusedAbbreviations.Size = new System.Drawing.Size(247, 19);
            this.WithUnusedAbbreviations.TabIndex = 2;
            this.WithUnusedAbbreviations.Text = "unbenutzte Abkürzungen berücksichtigen";
            this.WithUnusedAbbreviations.UseVisualStyleBackColor = true;
            // 
            // Insert
            // 
            this.Insert.Location = new System.Drawing.Point(184, 94);
            this.Insert.Name = "Insert";
            this.Insert.Size = new System.Drawing.Size(75, 23);
            this.Insert.TabIndex = 3;
            this.Insert.Text = "Einfügen";
            this.Insert.UseVisualStyleBackColor = true;
            this.Insert.Click += new System.EventHandler(this.Insert_Click);
            // 
            // AbbreviationTOC
            // 
            this.AcceptButton = this.Insert;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(272, 129);
            this.Controls.Add(this.Insert);
            this.Controls.Add(this.WithUnusedAbbreviations);
            this.Controls.Add(this.OnlyTemplateFormats);
            this.Controls.Add(this.ParagraphStyle);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AbbreviationTOC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Abkürzungsverzeichnis erstellen";
            this.Load += new System.EventHandler(this.AbbreviationTOC_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox ParagraphStyle;
        private System.Windows.Forms.CheckBox OnlyTemplateFormats;
        private System.Windows.Forms.CheckBox WithUnusedAbbreviations;
        private System.Windows.Forms.Button Insert;
    }
}
