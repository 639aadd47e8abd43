namespace prinelio.belvodex.Word.Dialogs
{
    partial class BackupDocument
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.NewFileFolder = new System.Windows.Forms.TextBox();
            this.NewFileName = new System.Windows.Forms.TextBox();
            this.OptionsGroup = new System.Windows.Forms.GroupBox();
            this.EmbedOle = new System.Windows.Forms.CheckBox();
            this.EmbedCharts = new System.Windows.Forms.CheckBox();
            this.CreatePDF = new System.Windows.Forms.CheckBox();
            this.EmbedPictures = new System.Windows.Forms.CheckBox();
            this.GetFolder = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            this.OptionsGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Pfad:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Name:";
            // 
            // NewFileFolder
            // 
            this.NewFileFolder.Location = new System.Drawing.Point(70, 16);
            this.NewFileFolder.Margin = new System.Windows.Forms.Padding(3, 6, 1, 3);
            this.NewFileFolder.Name = "NewFileFolder";
            this.NewFileFolder.Size = new System.Drawing.Size(289, 23);
            this.NewFileFolder.TabIndex = 2;
            // 
            // NewFileName
            // 
            this.NewFileName.Location = new System.Drawing.Point(70, 48);
            this.NewFileName.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.NewFileName.Name = "NewFileName";
            this.NewFileName.Size = new System.Drawing.Size(313, 23);
            this.NewFileName.TabIndex = 3;
            // 
            // OptionsGroup
            // 
            this.OptionsGroup.Controls.Add(this.EmbedOle);
            this.OptionsGroup.Controls.Add(this.EmbedCharts);
            this.OptionsGroup.Controls.Add(this.CreatePDF);
            this.OptionsGroup.Controls.Add(this.EmbedPictures);
            this.OptionsGroup.Location = new System.Drawing.Point(70, 80);
            this.OptionsGroup.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.OptionsGroup.Name = "OptionsGroup";
            this.OptionsGroup.Size = new System.Drawing.Size(313, 102);
            this.OptionsGroup.TabIndex = 4;
            this.OptionsGroup.TabStop = false;
            this.OptionsGroup.Text = "Optionen";
            // 
            // EmbedOle
            // 
            this.EmbedOle.AutoSize = true;
            this.EmbedOle.Location = new System.Drawing.Point(6, 72);
            this.EmbedOle.Name = "EmbedOle";
            this.EmbedOle.Size = new System.Drawing.Size(100, 19);
            this.EmbedOle.TabIndex = 1;
            this.EmbedOle.Text = "OLE einbetten";
            this.EmbedOle.UseVisualStyleBackColor = true;
            // 
            // EmbedCharts
            // 
            this.EmbedCharts.AutoSize = true;
            this.EmbedCharts.Location = new System.Drawing.Point(6, 47);
            this.EmbedCharts.Name = "EmbedCharts";
            this.EmbedCharts.Size = new System.Drawing.Size(141, 19);
            this.EmbedCharts.TabIndex = 1;
            this.EmbedCharts.Text = "Diagramme einbetten";
            this.EmbedCharts.UseVisualStyleBackColor = true;
            // 
            // CreatePDF
            // 
            this.CreatePDF.AutoSize = true;
            this.CreatePDF.Location = new System.Drawing.Point(196, 22);
            this.CreatePDF.Name = "CreatePDF";
            this.CreatePDF.Size = new System.Drawing.Size(111, 19);
            this.CreatePDF.TabIndex = 1;
            this.CreatePDF.Text = "PDF/A erzeugen";
            this.CreatePDF.UseVisualStyleBackColor = true;
            // 
            // EmbedPictures
            // 
            this.EmbedPictures.AutoSize = true;
            this.EmbedPictures.Location = new System.Drawing.Point(6, 22);
            this.EmbedPictures.Name = "EmbedPictures";
            this.EmbedPictures.Size = new System.Drawing.Size(109, 19);
            this.EmbedPictures.TabIndex = 0;
            this.EmbedPictures.Text = "Bilder einbetten";
            this.EmbedPictures.UseVisualStyleBackColor = true;
            // 
            // GetFolder
            // 
            this.GetFolder.Location = new System.Drawing.Point(360, 16);
            this.GetFolder.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.GetFolder.Name = "GetFolder";
            this.GetFolder.Size = new System.Drawing.Size(23, 23);
            this.GetFolder.TabIndex = 5;
            this.GetFolder.Text = "...";
            this.GetFolder.UseVisualStyleBackColor = true;
            this.GetFolder.Click += new System.EventHandler(this.GetFolder_Click);
            // 
            // OK
            // 
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Location = new System.Drawing.Point(308, 201);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.TabIndex = 6;
            this.OK.Text = "Sichern";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // BackupDocument
            // 
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 236);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.GetFolder);
            this.Controls.Add(this.OptionsGroup);
            this.Controls.Add(this.NewFileName);
            this.Controls.Add(this.NewFileFolder);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackupDocument";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Version sichern";
            this.Load += new System.EventHandler(this.BackupDocument_Load);
            this.OptionsGroup.ResumeLayout(false);
            this.OptionsGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox NewFileFolder;
        private System.Windows.Forms.TextBox NewFileName;
        private System.Windows.Forms.GroupBox OptionsGroup;
        private System.Windows.Forms.CheckBox CreatePDF;
        private System.Windows.Forms.CheckBox EmbedPictures;
        private System.Windows.Forms.Button GetFolder;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.CheckBox EmbedCharts;
        private System.Windows.Forms.CheckBox EmbedOle;
    }
}
