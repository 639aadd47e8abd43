namespace prinelio.belvodex.Word.Dialogs
{
    partial class AbbreviationManager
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
            this.ActiveMaster = new System.Windows.Forms.Label();
            this.NewMaster = new System.Windows.Forms.Button();
            this.ImportMaster = new System.Windows.Forms.Button();
            this.CopyItem = new System.Windows.Forms.Button();
            this.RemoveItem = new System.Windows.Forms.Button();
            this.InsertSymbol = new System.Windows.Forms.Button();
            this.InsertItem = new System.Windows.Forms.Button();
            this.Save = new System.Windows.Forms.Button();
            this.DocumentView = new System.Windows.Forms.ListView();
            this.DocumentIsUsed = new System.Windows.Forms.ColumnHeader();
            this.DocumentShort = new System.Windows.Forms.ColumnHeader();
            this.DocumentLong = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LongNameEntry = new System.Windows.Forms.TextBox();
            this.AlwaysUpdateMaster = new System.Windows.Forms.CheckBox();
            this.MasterView = new System.Windows.Forms.ListView();
            this.MasterShort = new System.Windows.Forms.ColumnHeader();
            this.MasterLong = new System.Windows.Forms.ColumnHeader();
            this.ShortNameEntry = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // ActiveMaster
            // 
            this.ActiveMaster.AutoSize = true;
            this.ActiveMaster.Location = new System.Drawing.Point(12, 9);
            this.ActiveMaster.Name = "ActiveMaster";
            this.ActiveMaster.Size = new System.Drawing.Size(64, 15);
            this.ActiveMaster.TabIndex = 0;
            this.ActiveMaster.Text = "Masterliste";
            this.ActiveMaster.DoubleClick += new System.EventHandler(this.ActiveMaster_DoubleClick);
            // 
            // NewMaster
            // 
            this.NewMaster.Location = new System.Drawing.Point(12, 44);
            this.NewMaster.Name = "NewMaster";
            this.NewMaster.Size = new System.Drawing.Size(129, 23);
            this.NewMaster.TabIndex = 16;
            this.NewMaster.Text = "Neue Masterliste";
            this.NewMaster.UseVisualStyleBackColor = true;
            this.NewMaster.Click += new System.EventHandler(this.NewMaster_Click);
            // 
            // ImportMaster
            // 
            this.ImportMaster.Location = new System.Drawing.Point(208, 44);
            this.ImportMaster.Name = "ImportMaster";
            this.ImportMaster.Size = new System.Drawing.Size(89, 23);
            this.ImportMaster.TabIndex = 17;
            this.ImportMaster.Text = "Durchsuchen";
            this.ImportMaster.UseVisualStyleBackColor = true;
            this.ImportMaster.Click += new System.EventHandler(this.ImportMaster_Click);
            // 
            // CopyItem
            // 
            this.CopyItem.Location = new System.Drawing.Point(303, 73);
            this.CopyItem.Name = "CopyItem";
            this.CopyItem.Size = new System.Drawing.Size(95, 23);
            this.CopyItem.TabIndex = 3;
            this.CopyItem.Text = "Kopieren ->";
            this.CopyItem.UseVisualStyleBackColor = true;
            this.CopyItem.Click += new System.EventHandler(this.CopyItem_Click);
            // 
            // RemoveItem
            // 
            this.RemoveItem.Location = new System.Drawing.Point(303, 102);
            this.RemoveItem.Name = "RemoveItem";
            this.RemoveItem.Size = new System.Drawing.Size(95, 23);
            this.RemoveItem.TabIndex = 4;
            this.RemoveItem.Text = "Löschen";
            this.RemoveItem.UseVisualStyleBackColor = true;
            this.RemoveItem.Click += new System.EventHandler(this.RemoveItem_Click);
            // 
            // InsertSymbol
            // 
            this.InsertSymbol.Location = new System.Drawing.Point(609, 16);
            this.InsertSymbol.Name = "InsertSymbol";
            this.InsertSymbol.Size = new System.Drawing.Size(75, 23);
            this.InsertSymbol.TabIndex = 5;
            this.InsertSymbol.Text = "Symbol";
            this.InsertSymbol.UseVisualStyleBackColor = true;
            this.InsertSymbol.Click += new System.EventHandler(this.InsertSymbol_Click);
            // 
            // InsertItem
            // 
            this.InsertItem.Location = new System.Drawing.Point(649, 44);
            this.InsertItem.Name = "InsertItem";
            this.InsertItem.Size = new System.Drawing.Size(36, 23);
            this.InsertItem.TabIndex = 3;
            this.InsertItem.Text = "OK";
            this.InsertItem.UseVisualStyleBackColor = true;
            this.InsertItem.Click += new System.EventHandler(this.InsertItem_Click);
            // 
            // Save
            // 
            this.Save.Location = new System.Drawing.Point(609, 308);
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(75, 23);
            this.Save.TabIndex = 7;
            this.Save.Text = "Speichern";
            this.Save.UseVisualStyleBackColor = true;
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // DocumentView
            // 
            this.DocumentView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.DocumentIsUsed,
            this.DocumentShort,
            this.DocumentLong});
            this.DocumentView.FullRowSelect = true;
            this.DocumentView.Location = new System.Drawing.Point(404, 73);
            this.DocumentView.Name = "DocumentView";
            this.DocumentView.Size = new System.Drawing.Size(280, 229);
            this.DocumentView.TabIndex = 9;
            this.DocumentView.UseCompatibleStateImageBehavior = false;
            this.DocumentView.View = System.Windows.Forms.View.Details;
            this.DocumentView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.DocumentView_ItemSelectionChanged);
            // 
            // DocumentIsUsed
            // 
            this.DocumentIsUsed.Text = "Ben.";
            this.DocumentIsUsed.Width = 40;
            // 
            // DocumentShort
            // 
            this.DocumentShort.Text = "Abk.";
            // 
            // DocumentLong
            // 
            this.DocumentLong.Text = "Langtext";
            this.DocumentLong.Width = 170;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(401, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 15);
            this.label2.TabIndex = 10;
            this.label2.Text = "Abkürzung:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(401, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 15);
            this.label3.TabIndex = 11;
            this.label3.Text = "Langtext:";
            // 
            // LongNameEntry
            // 
            this.LongNameEntry.Location = new System.Drawing.Point(475, 44);
            this.LongNameEntry.Name = "LongNameEntry";
            this.LongNameEntry.Size = new System.Drawing.Size(168, 23);
            this.LongNameEntry.TabIndex = 2;
            // 
            // AlwaysUpdateMaster
            // 
            this.AlwaysUpdateMaster.AutoSize = true;
            this.AlwaysUpdateMaster.Location = new System.Drawing.Point(15, 308);
            this.AlwaysUpdateMaster.Name = "AlwaysUpdateMaster";
            this.AlwaysUpdateMaster.Size = new System.Drawing.Size(211, 19);
            this.AlwaysUpdateMaster.TabIndex = 14;
            this.AlwaysUpdateMaster.Text = "Masterliste immer mit aktualisieren";
            this.AlwaysUpdateMaster.UseVisualStyleBackColor = true;
            // 
            // MasterView
            // 
            this.MasterView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.MasterShort,
            this.MasterLong});
            this.MasterView.FullRowSelect = true;
            this.MasterView.Location = new System.Drawing.Point(12, 73);
            this.MasterView.Name = "MasterView";
            this.MasterView.Size = new System.Drawing.Size(285, 229);
            this.MasterView.TabIndex = 15;
            this.MasterView.UseCompatibleStateImageBehavior = false;
            this.MasterView.View = System.Windows.Forms.View.Details;
            this.MasterView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.MasterView_ItemSelectionChanged);
            // 
            // MasterShort
            // 
            this.MasterShort.Text = "Abk.";
            // 
            // MasterLong
            // 
            this.MasterLong.Text = "Langtext";
            this.MasterLong.Width = 220;
            // 
            // ShortNameEntry
            // 
            this.ShortNameEntry.Location = new System.Drawing.Point(475, 17);
            this.ShortNameEntry.Name = "ShortNameEntry";
            this.ShortNameEntry.Size = new System.Drawing.Size(128, 23);
            this.ShortNameEntry.TabIndex = 1;
            this.ShortNameEntry.Text = "";
            // 
            // AbbreviationManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 340);
            this.Controls.Add(this.ShortNameEntry);
            this.Controls.Add(this.MasterView);
            this.Controls.Add(this.AlwaysUpdateMaster);
            this.Controls.Add(this.LongNameEntry);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DocumentView);
            this.Controls.Add(this.Save);
            this.Controls.Add(this.InsertItem);
            this.Controls.Add(this.InsertSymbol);
            this.Controls.Add(this.RemoveItem);
            this.Controls.Add(this.CopyItem);
            this.Controls.Add(this.ImportMaster);
            this.Controls.Add(this.NewMaster);
            this.Controls.Add(this.ActiveMaster);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AbbreviationManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Abkürzungs-Manager";
            this.Load += new System.EventHandler(this.AbbreviationManager_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label ActiveMaster;
        private System.Windows.Forms.Button NewMaster;
        private System.Windows.Forms.Button ImportMaster;
        private System.Windows.Forms.Button CopyItem;
        private System.Windows.Forms.Button RemoveItem;
        private System.Windows.Forms.Button InsertSymbol;
        private System.Windows.Forms.Button InsertItem;
        private System.Windows.Forms.Button Save;
        private System.Windows.Forms.ListView DocumentView;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox LongNameEntry;
        private System.Windows.Forms.CheckBox AlwaysUpdateMaster;
        private System.Windows.Forms.ColumnHeader DocumentIsUsed;
        private System.Windows.Forms.ColumnHeader DocumentShort;
        private System.Windows.Forms.ColumnHeader DocumentLong;
        private System.Windows.Forms.ListView MasterView;
        private System.Windows.Forms.ColumnHeader MasterShort;
        private System.Windows.Forms.ColumnHeader MasterLong;
        private System.Windows.Forms.RichTextBox ShortNameEntry;
    }
}
