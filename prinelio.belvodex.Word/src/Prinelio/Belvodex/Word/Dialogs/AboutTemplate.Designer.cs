namespace prinelio.belvodex.Word.Dialogs
{
    partial class AboutTemplate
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
            this.FormatLibrary = new System.Windows.Forms.TabControl();
            this.ParagraphFormat = new System.Windows.Forms.TabPage();
            this.ParagraphStyleList = new System.Windows.Forms.ListView();
            this.isParaUsed = new System.Windows.Forms.ColumnHeader();
            this.ParaName = new System.Windows.Forms.ColumnHeader();
            this.RemoveParagraphStyle = new System.Windows.Forms.Button();
            this.CharacterFormat = new System.Windows.Forms.TabPage();
            this.RemoveCharacterStyle = new System.Windows.Forms.Button();
            this.CharacterStyleList = new System.Windows.Forms.ListView();
            this.isCharUsed = new System.Windows.Forms.ColumnHeader();
            this.CharName = new System.Windows.Forms.ColumnHeader();
            this.TableFormat = new System.Windows.Forms.TabPage();
            this.TableStyleList = new System.Windows.Forms.ListView();
            this.isTableUsed = new System.Windows.Forms.ColumnHeader();
            this.TableName = new System.Windows.Forms.ColumnHeader();
            this.BuildingBlocks = new System.Windows.Forms.TabPage();
            this.BuildingBlockList = new System.Windows.Forms.ListView();
            this.BlockType = new System.Windows.Forms.ColumnHeader();
            this.BlockName = new System.Windows.Forms.ColumnHeader();
            this.TemplateName = new System.Windows.Forms.Label();
            this.FormatLibrary.SuspendLayout();
            this.ParagraphFormat.SuspendLayout();
            this.CharacterFormat.SuspendLayout();
            this.TableFormat.SuspendLayout();
            this.BuildingBlocks.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormatLibrary
            // 
            this.FormatLibrary.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.FormatLibrary.Controls.Add(this.ParagraphFormat);
            this.FormatLibrary.Controls.Add(this.CharacterFormat);
            this.FormatLibrary.Controls.Add(this.TableFormat);
            this.FormatLibrary.Controls.Add(this.BuildingBlocks);
            this.FormatLibrary.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormatLibrary.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.FormatLibrary.ItemSize = new System.Drawing.Size(30, 120);
            this.FormatLibrary.Location = new System.Drawing.Point(0, 0);
            this.FormatLibrary.Multiline = true;
            this.FormatLibrary.Name = "FormatLibrary";
            this.FormatLibrary.SelectedIndex = 0;
            this.FormatLibrary.Size = new System.Drawing.Size(505, 320);
            this.FormatLibrary.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.FormatLibrary.TabIndex = 0;
            this.FormatLibrary.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.FormatLibrary_DrawItem);
            // 
            // ParagraphFormat
            // 
            this.ParagraphFormat.Controls.Add(this.ParagraphStyleList);
            this.ParagraphFormat.Controls.Add(this.RemoveParagraphStyle);
            this.ParagraphFormat.Location = new System.Drawing.Point(124, 4);
            this.ParagraphFormat.Name = "ParagraphFormat";
            this.ParagraphFormat.Padding = new System.Windows.Forms.Padding(3);
            this.ParagraphFormat.Size = new System.Drawing.Size(377, 312);
            this.ParagraphFormat.TabIndex = 0;
            this.ParagraphFormat.Text = "Absatzformate";
            this.ParagraphFormat.UseVisualStyleBackColor = true;
            // 
            // ParagraphStyleList
            // 
            this.ParagraphStyleList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.isParaUsed,
            this.ParaName});
            this.ParagraphStyleList.FullRowSelect = true;
            this.ParagraphStyleList.Location = new System.Drawing.Point(6, 8);
            this.ParagraphStyleList.Name = "ParagraphStyleList";
            this.ParagraphStyleList.Size = new System.Drawing.Size(275, 299);
            this.ParagraphStyleList.TabIndex = 4;
            this.ParagraphStyleList.UseCompatibleStateImageBehavior = false;
            this.ParagraphStyleList.View = System.Windows.Forms.View.Details;
            // 
            // isParaUsed
            // 
            this.isParaUsed.Text = "";
            this.isParaUsed.Width = 30;
            // 
            // ParaName
            // 
            this.ParaName.Text = "Absatzformat";
            this.ParaName.Width = 240;
            // 
            // RemoveParagraphStyle
            // 
            this.RemoveParagraphStyle.Location = new System.Drawing.Point(287, 8);
            this.RemoveParagraphStyle.Name = "RemoveParagraphStyle";
            this.RemoveParagraphStyle.Size = new System.Drawing.Size(75, 23);
            this.RemoveParagraphStyle.TabIndex = 1;
            this.RemoveParagraphStyle.Text = "Löschen";
            this.RemoveParagraphStyle.UseVisualStyleBackColor = true;
            this.RemoveParagraphStyle.Click += new System.EventHandler(this.RemoveParagraphStyle_Click);
            // 
            // CharacterFormat
            // 
            this.CharacterFormat.Controls.Add(this.RemoveCharacterStyle);
            this.CharacterFormat.Controls.Add(this.CharacterStyleList);
            this.CharacterFormat.Location = new System.Drawing.Point(124, 4);
            this.CharacterFormat.Name = "CharacterFormat";
            this.CharacterFormat.Padding = new System.Windows.Forms.Padding(3);
            this.CharacterFormat.Size = new System.Drawing.Size(377, 312);
            this.CharacterFormat.TabIndex = 1;
            this.CharacterFormat.Text = "Zeichenformate";
            this.CharacterFormat.UseVisualStyleBackColor = true;
            // 
            // RemoveCharacterStyle
            // 
            this.RemoveCharacterStyle.Location = new System.Drawing.Point(287, 8);
            this.RemoveCharacterStyle.Name = "RemoveCharacterStyle";
            this.RemoveCharacterStyle.Size = new System.Drawing.Size(75, 23);
            this.RemoveCharacterStyle.TabIndex = 6;
            this.RemoveCharacterStyle.Text = "Löschen";
            this.RemoveCharacterStyle.UseVisualStyleBackColor = true;
            this.RemoveCharacterStyle.Click += new System.EventHandler(this.RemoveCharacterStyle_Click);
            // 
            // CharacterStyleList
            // 
            this.CharacterStyleList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.isCharUsed,
            this.CharName});
            this.CharacterStyleList.FullRowSelect = true;
            this.CharacterStyleList.Location = new System.Drawing.Point(6, 8);
            this.CharacterStyleList.Name = "CharacterStyleList";
            this.CharacterStyleList.Size = new System.Drawing.Size(275, 299);
            this.CharacterStyleList.TabIndex = 5;
            this.CharacterStyleList.UseCompatibleStateImageBehavior = false;
            this.CharacterStyleList.View = System.Windows.Forms.View.Details;
            // 
            // isCharUsed
            // 
            this.isCharUsed.Text = "";
            this.isCharUsed.Width = 30;
            // 
            // CharName
            // 
            this.CharName.Text = "Zeichenformat";
            this.CharName.Width = 240;
            // 
            // TableFormat
            // 
            this.TableFormat.Controls.Add(this.TableStyleList);
            this.TableFormat.Location = new System.Drawing.Point(124, 4);
            this.TableFormat.Name = "TableFormat";
            this.TableFormat.Size = new System.Drawing.Size(377, 312);
            this.TableFormat.TabIndex = 2;
            this.TableFormat.Text = "Tabellenformate";
            this.TableFormat.UseVisualStyleBackColor = true;
            // 
            // TableStyleList
            // 
            this.TableStyleList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.isTableUsed,
            this.TableName});
            this.TableStyleList.FullRowSelect = true;
            this.TableStyleList.Location = new System.Drawing.Point(6, 8);
            this.TableStyleList.Name = "TableStyleList";
            this.TableStyleList.Size = new System.Drawing.Size(275, 299);
            this.TableStyleList.TabIndex = 7;
            this.TableStyleList.UseCompatibleStateImageBehavior = false;
            this.TableStyleList.View = System.Windows.Forms.View.Details;
            // 
            // isTableUsed
            // 
            this.isTableUsed.Text = "";
            this.isTableUsed.Width = 30;
            // 
            // TableName
            // 
            this.TableName.Text = "Tabellenformat";
            this.TableName.Width = 240;
            // 
            // BuildingBlocks
            // 
            this.BuildingBlocks.Controls.Add(this.BuildingBlockList);
            this.BuildingBlocks.Location = new System.Drawing.Point(124, 4);
            this.BuildingBlocks.Name = "BuildingBlocks";
            this.BuildingBlocks.Size = new System.Drawing.Size(377, 312);
            this.BuildingBlocks.TabIndex = 3;
            this.BuildingBlocks.Text = "Bausteine";
            this.BuildingBlocks.UseVisualStyleBackColor = true;
            // 
            // BuildingBlockList
            // 
            this.BuildingBlockList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.BlockType,
            this.BlockName});
            this.BuildingBlockList.FullRowSelect = true;
            this.BuildingBlockList.Location = new System.Drawing.Point(6, 8);
            this.BuildingBlockList.Name = "BuildingBlockList";
            this.BuildingBlockList.Size = new System.Drawing.Size(275, 299);
            this.BuildingBlockList.TabIndex = 7;
            this.BuildingBlockList.UseCompatibleStateImageBehavior = false;
            this.BuildingBlockList.View = System.Windows.Forms.View.Details;
            // 
            // BlockType
            // 
            this.BlockType.Text = "Kategorie";
            this.BlockType.Width = 90;
            // 
            // BlockName
            // 
            this.BlockName.Text = "Name";
            this.BlockName.Width = 170;
            // 
            // TemplateName
            // 
            this.TemplateName.AutoSize = true;
            this.TemplateName.Location = new System.Drawing.Point(12, 324);
            this.TemplateName.Name = "TemplateName";
            this.TemplateName.Size = new System.Drawing.Size(10, 15);
            this.TemplateName.TabIndex = 1;
            this.TemplateName.Text = " ";
            // 
            // AboutTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 348);
            this.Controls.Add(this.TemplateName);
            this.Controls.Add(this.FormatLibrary);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutTemplate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Über die Vorlage";
            this.Load += new System.EventHandler(this.AboutTemplate_Load);
            this.FormatLibrary.ResumeLayout(false);
            this.ParagraphFormat.ResumeLayout(false);
            this.CharacterFormat.ResumeLayout(false);
            this.TableFormat.ResumeLayout(false);
            this.BuildingBlocks.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl FormatLibrary;
        private System.Windows.Forms.TabPage ParagraphFormat;
        private System.Windows.Forms.TabPage CharacterFormat;
        private System.Windows.Forms.TabPage TableFormat;
        private System.Windows.Forms.TabPage BuildingBlocks;
        private System.Windows.Forms.Button RemoveParagraphStyle;
        private System.Windows.Forms.ListView ParagraphStyleList;
        private System.Windows.Forms.ColumnHeader isParaUsed;
        private System.Windows.Forms.ColumnHeader ParaName;
        private System.Windows.Forms.Button RemoveCharacterStyle;
        private System.Windows.Forms.ListView CharacterStyleList;
        private System.Windows.Forms.ColumnHeader isCharUsed;
        private System.Windows.Forms.ColumnHeader CharName;
        private System.Windows.Forms.ListView TableStyleList;
        private System.Windows.Forms.ColumnHeader isTableUsed;
        private System.Windows.Forms.ColumnHeader TableName;
        private System.Windows.Forms.ListView BuildingBlockList;
        private System.Windows.Forms.ColumnHeader BlockType;
        private System.Windows.Forms.ColumnHeader BlockName;
        private System.Windows.Forms.Label TemplateName;
    }
}
