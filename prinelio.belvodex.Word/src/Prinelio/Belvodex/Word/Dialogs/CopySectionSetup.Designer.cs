namespace prinelio.belvodex.Word.Dialogs
{
    partial class CopySectionSetup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopySectionSetup));
            this.SetupBox = new System.Windows.Forms.GroupBox();
            this.WithFooterDistance = new System.Windows.Forms.CheckBox();
            this.WithHeaderDistance = new System.Windows.Forms.CheckBox();
            this.WithVerticalAlignment = new System.Windows.Forms.CheckBox();
            this.WithPaperSize = new System.Windows.Forms.CheckBox();
            this.WithOrientation = new System.Windows.Forms.CheckBox();
            this.WithMargin = new System.Windows.Forms.CheckBox();
            this.HeaderFooterBox = new System.Windows.Forms.GroupBox();
            this.WithFooter = new System.Windows.Forms.CheckBox();
            this.WithHeader = new System.Windows.Forms.CheckBox();
            this.Sections = new System.Windows.Forms.ListBox();
            this.WithAllOptions = new System.Windows.Forms.CheckBox();
            this.RefreshView = new System.Windows.Forms.Button();
            this.Transfer = new System.Windows.Forms.Button();
            this.SectionSource = new System.Windows.Forms.Label();
            this.SetupBox.SuspendLayout();
            this.HeaderFooterBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SetupBox
            // 
            this.SetupBox.Controls.Add(this.WithFooterDistance);
            this.SetupBox.Controls.Add(this.WithHeaderDistance);
            this.SetupBox.Controls.Add(this.WithVerticalAlignment);
            this.SetupBox.Controls.Add(this.WithPaperSize);
            this.SetupBox.Controls.Add(this.WithOrientation);
            this.SetupBox.Controls.Add(this.WithMargin);
            this.SetupBox.Location = new System.Drawing.Point(175, 18);
            this.SetupBox.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.SetupBox.Name = "SetupBox";
            this.SetupBox.Size = new System.Drawing.Size(173, 184);
            this.SetupBox.TabIndex = 0;
            this.SetupBox.TabStop = false;
            this.SetupBox.Text = "Seiteneinrichtung";
            // 
            // WithFooterDistance
            // 
            this.WithFooterDistance.AutoSize = true;
            this.WithFooterDistance.Location = new System.Drawing.Point(11, 142);
            this.WithFooterDistance.Name = "WithFooterDistance";
            this.WithFooterDistance.Size = new System.Drawing.Size(116, 19);
            this.WithFooterDistance.TabIndex = 5;
            this.WithFooterDistance.Text = "Abstand Fußzeile";
            this.WithFooterDistance.UseVisualStyleBackColor = true;
            // 
            // WithHeaderDistance
            // 
            this.WithHeaderDistance.AutoSize = true;
            this.WithHeaderDistance.Location = new System.Drawing.Point(11, 117);
            this.WithHeaderDistance.Name = "WithHeaderDistance";
            this.WithHeaderDistance.Size = new System.Drawing.Size(121, 19);
            this.WithHeaderDistance.TabIndex = 4;
            this.WithHeaderDistance.Text = "Abstand Kopfzeile";
            this.WithHeaderDistance.UseVisualStyleBackColor = true;
            // 
            // WithVerticalAlignment
            // 
            this.WithVerticalAlignment.AutoSize = true;
            this.WithVerticalAlignment.Location = new System.Drawing.Point(11, 92);
            this.WithVerticalAlignment.Name = "WithVerticalAlignment";
            this.WithVerticalAlignment.Size = new System.Drawing.Size(138, 19);
            this.WithVerticalAlignment.TabIndex = 3;
            this.WithVerticalAlignment.Text = "Vertikale Ausrichtung";
            this.WithVerticalAlignment.UseVisualStyleBackColor = true;
            // 
            // WithPaperSize
            // 
            this.WithPaperSize.AutoSize = true;
            this.WithPaperSize.Location = new System.Drawing.Point(11, 67);
            this.WithPaperSize.Name = "WithPaperSize";
            this.WithPaperSize.Size = new System.Drawing.Size(90, 19);
            this.WithPaperSize.TabIndex = 2;
            this.WithPaperSize.Text = "Papiergröße";
            this.WithPaperSize.UseVisualStyleBackColor = true;
            // 
            // WithOrientation
            // 
            this.WithOrientation.AutoSize = true;
            this.WithOrientation.Location = new System.Drawing.Point(11, 42);
            this.WithOrientation.Name = "WithOrientation";
            this.WithOrientation.Size = new System.Drawing.Size(91, 19);
            this.WithOrientation.TabIndex = 1;
            this.WithOrientation.Text = "Ausrichtung";
            this.WithOrientation.UseVisualStyleBackColor = true;
            // 
            // WithMargin
            // 
            this.WithMargin.AutoSize = true;
            this.WithMargin.Location = new System.Drawing.Point(11, 19);
            this.WithMargin.Name = "WithMargin";
            this.WithMargin.Size = new System.Drawing.Size(92, 19);
            this.WithMargin.TabIndex = 0;
            this.WithMargin.Text = "Seitenränder";
            this.WithMargin.UseVisualStyleBackColor = true;
            // 
            // HeaderFooterBox
            // 
            this.HeaderFooterBox.Controls.Add(this.WithFooter);
            this.HeaderFooterBox.Controls.Add(this.WithHeader);
            this.HeaderFooterBox.Location = new System.Drawing.Point(366, 18);
            this.HeaderFooterBox.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.HeaderFooterBox.Name = "HeaderFooterBox";
            this.HeaderFooterBox.Size = new System.Drawing.Size(146, 68);
            this.HeaderFooterBox.TabIndex = 0;
            this.HeaderFooterBox.TabStop = false;
            this.HeaderFooterBox.Text = "Kopf-/Fußzeile";
            // 
            // WithFooter
            // 
            this.WithFooter.AutoSize = true;
            this.WithFooter.Location = new System.Drawing.Point(6, 42);
            this.WithFooter.Name = "WithFooter";
            this.WithFooter.Size = new System.Drawing.Size(69, 19);
            this.WithFooter.TabIndex = 1;
            this.WithFooter.Text = "Fußzeile";
            this.WithFooter.UseVisualStyleBackColor = true;
            // 
            // WithHeader
            // 
            this.WithHeader.AutoSize = true;
            this.WithHeader.Location = new System.Drawing.Point(6, 19);
            this.WithHeader.Name = "WithHeader";
            this.WithHeader.Size = new System.Drawing.Size(74, 19);
            this.WithHeader.TabIndex = 0;
            this.WithHeader.Text = "Kopfzeile";
            this.WithHeader.UseVisualStyleBackColor = true;
            // 
            // Sections
            // 
            this.Sections.FormattingEnabled = true;
            this.Sections.ItemHeight = 15;
            this.Sections.Location = new System.Drawing.Point(18, 33);
            this.Sections.Name = "Sections";
            this.Sections.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.Sections.Size = new System.Drawing.Size(139, 169);
            this.Sections.TabIndex = 1;
            // 
            // WithAllOptions
            // 
            this.WithAllOptions.AutoSize = true;
            this.WithAllOptions.Location = new System.Drawing.Point(372, 110);
            this.WithAllOptions.Name = "WithAllOptions";
            this.WithAllOptions.Size = new System.Drawing.Size(87, 19);
            this.WithAllOptions.TabIndex = 2;
            this.WithAllOptions.Text = "Alle wählen";
            this.WithAllOptions.UseVisualStyleBackColor = true;
            this.WithAllOptions.CheckedChanged += new System.EventHandler(this.WithAllOptions_CheckedChanged);
            // 
            // RefreshView
            // 
            this.RefreshView.Image = ((System.Drawing.Image)(resources.GetObject("RefreshView.Image")));
            this.RefreshView.Location = new System.Drawing.Point(372, 172);
            this.RefreshView.Name = "RefreshView";
            this.RefreshView.Size = new System.Drawing.Size(30, 30);
            this.RefreshView.TabIndex = 3;
            this.RefreshView.UseVisualStyleBackColor = true;
            this.RefreshView.Click += new System.EventHandler(this.Refresh_Click);
            // 
            // Transfer
            // 
            this.Transfer.Location = new System.Drawing.Point(422, 172);
            this.Transfer.Name = "Transfer";
            this.Transfer.Size = new System.Drawing.Size(90, 30);
            this.Transfer.TabIndex = 4;
            this.Transfer.Text = "Übertragen";
            this.Transfer.UseVisualStyleBackColor = true;
            this.Transfer.Click += new System.EventHandler(this.Transfer_Click);
            // 
            // SectionSource
            // 
            this.SectionSource.AutoSize = true;
            this.SectionSource.BackColor = System.Drawing.Color.Transparent;
            this.SectionSource.Location = new System.Drawing.Point(18, 15);
            this.SectionSource.Name = "SectionSource";
            this.SectionSource.Size = new System.Drawing.Size(43, 15);
            this.SectionSource.TabIndex = 5;
            this.SectionSource.Text = "Source";
            // 
            // CopySectionSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 221);
            this.Controls.Add(this.Transfer);
            this.Controls.Add(this.RefreshView);
            this.Controls.Add(this.WithAllOptions);
            this.Controls.Add(this.Sections);
            this.Controls.Add(this.HeaderFooterBox);
            this.Controls.Add(this.SetupBox);
            this.Controls.Add(this.SectionSource);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopySectionSetup";
            this.Padding = new System.Windows.Forms.Padding(15);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Abschnitteigenschaften übertragen";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CopySectionSetup_Load);
            this.SetupBox.ResumeLayout(false);
            this.SetupBox.PerformLayout();
            this.HeaderFooterBox.ResumeLayout(false);
            this.HeaderFooterBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox SetupBox;
        private System.Windows.Forms.GroupBox HeaderFooterBox;
        private System.Windows.Forms.ListBox Sections;
        private System.Windows.Forms.CheckBox WithFooterDistance;
        private System.Windows.Forms.CheckBox WithHeaderDistance;
        private System.Windows.Forms.CheckBox WithVerticalAlignment;
        private System.Windows.Forms.CheckBox WithPaperSize;
        private System.Windows.Forms.CheckBox WithOrientation;
        private System.Windows.Forms.CheckBox WithMargin;
        private System.Windows.Forms.CheckBox WithFooter;
        private System.Windows.Forms.CheckBox WithHeader;
        private System.Windows.Forms.CheckBox WithAllOptions;
        private System.Windows.Forms.Button RefreshView;
        private System.Windows.Forms.Button Transfer;
        private System.Windows.Forms.Label SectionSource;
    }
}
