namespace prinelio.belvodex.Word.Dialogs
{
    partial class BibliographyMasterManager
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
            this.MasterLists = new System.Windows.Forms.ListView();
            this.isAutoload = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.Fullname = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.RemoveList = new System.Windows.Forms.Button();
            this.NewList = new System.Windows.Forms.Button();
            this.SetAutoload = new System.Windows.Forms.Button();
            this.RemoveAutoload = new System.Windows.Forms.Button();
            this.Save = new System.Windows.Forms.Button();
            this.AddList = new System.Windows.Forms.Button();
            this.ActivateList = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MasterLists
            // 
            this.MasterLists.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.isAutoload,
            this.Fullname});
            this.MasterLists.FullRowSelect = true;
            this.MasterLists.Location = new System.Drawing.Point(12, 12);
            this.MasterLists.MultiSelect = false;
            this.MasterLists.Name = "MasterLists";
            this.MasterLists.Size = new System.Drawing.Size(455, 160);
            this.MasterLists.TabIndex = 0;
            this.MasterLists.UseCompatibleStateImageBehavior = false;
            this.MasterLists.View = System.Windows.Forms.View.Details;
            // 
            // isAutoload
            // 
            this.isAutoload.Text = "Auto";
            this.isAutoload.Width = 40;
            // 
            // Fullname
            // 
            this.Fullname.Text = "Dateiname der Liste";
            this.Fullname.Width = 410;
            // 
            // RemoveList
            // 
            this.RemoveList.Location = new System.Drawing.Point(12, 184);
            this.RemoveList.Margin = new System.Windows.Forms.Padding(3, 9, 18, 3);
            this.RemoveList.Name = "RemoveList";
            this.RemoveList.Size = new System.Drawing.Size(125, 23);
            this.RemoveList.TabIndex = 1;
            this.RemoveList.Text = "Entfernen";
            this.RemoveList.UseVisualStyleBackColor = true;
            this.RemoveList.Click += new System.EventHandler(this.RemoveList_Click);
            // 
            // NewList
            // 
            this.NewList.Location = new System.Drawing.Point(12, 219);
            this.NewList.Margin = new System.Windows.Forms.Padding(3, 9, 18, 3);
            this.NewList.Name = "NewList";
            this.NewList.Size = new System.Drawing.Size(125, 23);
            this.NewList.TabIndex = 2;
            this.NewList.Text = "Hinzufügen";
            this.NewList.UseVisualStyleBackColor = true;
            this.NewList.Click += new System.EventHandler(this.NewList_Click);
            // 
            // SetAutoload
            // 
            this.SetAutoload.Location = new System.Drawing.Point(158, 184);
            this.SetAutoload.Margin = new System.Windows.Forms.Padding(3, 9, 18, 3);
            this.SetAutoload.Name = "SetAutoload";
            this.SetAutoload.Size = new System.Drawing.Size(125, 23);
            this.SetAutoload.TabIndex = 3;
            this.SetAutoload.Text = "Autoload festlegen";
            this.SetAutoload.UseVisualStyleBackColor = true;
            this.SetAutoload.Click += new System.EventHandler(this.SetAutoload_Click);
            // 
            // RemoveAutoload
            // 
            this.RemoveAutoload.Location = new System.Drawing.Point(158, 219);
            this.RemoveAutoload.Margin = new System.Windows.Forms.Padding(3, 9, 18, 3);
            this.RemoveAutoload.Name = "RemoveAutoload";
            this.RemoveAutoload.Size = new System.Drawing.Size(125, 23);
            this.RemoveAutoload.TabIndex = 4;
            this.RemoveAutoload.Text = "Autoload entfernen";
            this.RemoveAutoload.UseVisualStyleBackColor = true;
            this.RemoveAutoload.Click += new System.EventHandler(this.RemoveAutoload_Click);
            // 
            // Save
            // 
            this.Save.Location = new System.Drawing.Point(346, 184);
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(121, 23);
            this.Save.TabIndex = 5;
            this.Save.Text = "Speichern";
            this.Save.UseVisualStyleBackColor = true;
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // AddList
            // 
            this.AddList.Location = new System.Drawing.Point(12, 254);
            this.AddList.Margin = new System.Windows.Forms.Padding(3, 9, 18, 3);
            this.AddList.Name = "AddList";
            this.AddList.Size = new System.Drawing.Size(125, 23);
            this.AddList.TabIndex = 6;
            this.AddList.Text = "Importieren";
            this.AddList.UseVisualStyleBackColor = true;
            this.AddList.Click += new System.EventHandler(this.AddList_Click);
            // 
            // ActivateList
            // 
            this.ActivateList.Location = new System.Drawing.Point(158, 254);
            this.ActivateList.Name = "ActivateList";
            this.ActivateList.Size = new System.Drawing.Size(125, 23);
            this.ActivateList.TabIndex = 7;
            this.ActivateList.Text = "Aktivieren";
            this.ActivateList.UseVisualStyleBackColor = true;
            this.ActivateList.Click += new System.EventHandler(this.ActivateList_Click);
            // 
            // BibliographyMasterManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 289);
            this.Controls.Add(this.ActivateList);
            this.Controls.Add(this.AddList);
            this.Controls.Add(this.Save);
            this.Controls.Add(this.RemoveAutoload);
            this.Controls.Add(this.SetAutoload);
            this.Controls.Add(this.NewList);
            this.Controls.Add(this.RemoveList);
            this.Controls.Add(this.MasterLists);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BibliographyMasterManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bibliothek-Manager";
            this.Load += new System.EventHandler(this.BibliographyMasterManager_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView MasterLists;
        private System.Windows.Forms.ColumnHeader isAutoload;
        private System.Windows.Forms.ColumnHeader Fullname;
        private System.Windows.Forms.Button RemoveList;
        private System.Windows.Forms.Button NewList;
        private System.Windows.Forms.Button SetAutoload;
        private System.Windows.Forms.Button RemoveAutoload;
        private System.Windows.Forms.Button Save;
        private System.Windows.Forms.Button AddList;
        private System.Windows.Forms.Button ActivateList;
    }
}
