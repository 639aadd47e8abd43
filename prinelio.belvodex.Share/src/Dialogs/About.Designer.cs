namespace prinelio.belvodex.Share.Dialogs
{
    partial class About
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
            this.Logo = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.AuthorValue = new System.Windows.Forms.Label();
            this.VersionValue = new System.Windows.Forms.Label();
            this.UsedAssemblies = new System.Windows.Forms.ListView();
            this.AssemblyName = new System.Windows.Forms.ColumnHeader();
            this.AssemblyVersion = new System.Windows.Forms.ColumnHeader();
            this.License = new System.Windows.Forms.TextBox();
            this.Changelog = new System.Windows.Forms.Button();
            this.CloseDialog = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).BeginInit();
            this.SuspendLayout();
            // 
            // Logo
            // 
            this.Logo.Location = new System.Drawing.Point(13, 13);
            this.Logo.Name = "Logo";
            this.Logo.Size = new System.Drawing.Size(64, 64);
            this.Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Logo.TabIndex = 0;
            this.Logo.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(90, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Autor:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(90, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Installierte Version:";
            // 
            // AuthorValue
            // 
            this.AuthorValue.AutoSize = true;
            this.AuthorValue.Location = new System.Drawing.Point(220, 19);
            this.AuthorValue.Name = "AuthorValue";
            this.AuthorValue.Size = new System.Drawing.Size(0, 15);
            this.AuthorValue.TabIndex = 3;
            // 
            // VersionValue
            // 
            this.VersionValue.AutoSize = true;
            this.VersionValue.Location = new System.Drawing.Point(220, 48);
            this.VersionValue.Name = "VersionValue";
            this.VersionValue.Size = new System.Drawing.Size(0, 15);
            this.VersionValue.TabIndex = 4;
            // 
            // UsedAssemblies
            // 
            this.UsedAssemblies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.AssemblyName,
            this.AssemblyVersion});
            this.UsedAssemblies.FullRowSelect = true;
            this.UsedAssemblies.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.UsedAssemblies.Location = new System.Drawing.Point(13, 90);
            this.UsedAssemblies.Name = "UsedAssemblies";
            this.UsedAssemblies.Size = new System.Drawing.Size(430, 150);
            this.UsedAssemblies.TabIndex = 5;
            this.UsedAssemblies.UseCompatibleStateImageBehavior = false;
            this.UsedAssemblies.View = System.Windows.Forms.View.Details;
            // 
            // AssemblyName
            // 
            this.AssemblyName.Text = "Komponente";
            this.AssemblyName.Width = 300;
            // 
            // AssemblyVersion
            // 
            this.AssemblyVersion.Text = "Version";
            this.AssemblyVersion.Width = 120;
            // 
            // License
            // 
            this.License.Location = new System.Drawing.Point(13, 250);
            this.License.Multiline = true;
            this.License.Name = "License";
            this.License.ReadOnly = true;
            this.License.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.License.Size = new System.Drawing.Size(430, 110);
            this.License.TabIndex = 6;
            // 
            // Changelog
            // 
            this.Changelog.Location = new System.Drawing.Point(13, 372);
            this.Changelog.Name = "Changelog";
            this.Changelog.Size = new System.Drawing.Size(140, 23);
            this.Changelog.TabIndex = 7;
            this.Changelog.Text = "Änderungsprotokoll";
            this.Changelog.UseVisualStyleBackColor = true;
            this.Changelog.Click += new System.EventHandler(this.Changelog_Click);
            // 
            // CloseDialog
            // 
            this.CloseDialog.Location = new System.Drawing.Point(343, 372);
            this.CloseDialog.Name = "CloseDialog";
            this.CloseDialog.Size = new System.Drawing.Size(100, 23);
            this.CloseDialog.TabIndex = 8;
            this.CloseDialog.Text = "Schließen";
            this.CloseDialog.UseVisualStyleBackColor = true;
            this.CloseDialog.Click += new System.EventHandler(this.CloseDialog_Click);
            // 
            // About
            // 
            this.AcceptButton = this.CloseDialog;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 407);
            this.Controls.Add(this.CloseDialog);
            this.Controls.Add(this.Changelog);
            this.Controls.Add(this.License);
            this.Controls.Add(this.UsedAssemblies);
            this.Controls.Add(this.VersionValue);
            this.Controls.Add(this.AuthorValue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Logo);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Über prinelio belvodex";
            this.Load += new System.EventHandler(this.About_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox Logo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label AuthorValue;
        private System.Windows.Forms.Label VersionValue;
        private System.Windows.Forms.ListView UsedAssemblies;
        private System.Windows.Forms.ColumnHeader AssemblyName;
        private System.Windows.Forms.ColumnHeader AssemblyVersion;
        private System.Windows.Forms.TextBox License;
        private System.Windows.Forms.Button Changelog;
        private System.Windows.Forms.Button CloseDialog;
    }
}
