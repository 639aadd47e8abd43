namespace prinelio.belvodex.Excel.Dialogs
{
    partial class ToggleSheetVisibility
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button HideSheets;
        private System.Windows.Forms.Button ShowSheets;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox VisibleSheets;
        private System.Windows.Forms.ListBox InvisibleSheets;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.HideSheets = new System.Windows.Forms.Button();
            this.ShowSheets = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.VisibleSheets = new System.Windows.Forms.ListBox();
            this.InvisibleSheets = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // HideSheets
            // 
            this.HideSheets.Location = new System.Drawing.Point(18, 217);
            this.HideSheets.Margin = new System.Windows.Forms.Padding(6);
            this.HideSheets.Name = "HideSheets";
            this.HideSheets.Size = new System.Drawing.Size(220, 23);
            this.HideSheets.TabIndex = 0;
            this.HideSheets.Text = "Ausblenden";
            this.HideSheets.UseVisualStyleBackColor = true;
            this.HideSheets.Click += new System.EventHandler(this.HideSheets_Click);
            // 
            // ShowSheets
            // 
            this.ShowSheets.Location = new System.Drawing.Point(259, 217);
            this.ShowSheets.Margin = new System.Windows.Forms.Padding(6);
            this.ShowSheets.Name = "ShowSheets";
            this.ShowSheets.Size = new System.Drawing.Size(220, 23);
            this.ShowSheets.TabIndex = 1;
            this.ShowSheets.Text = "Einblenden";
            this.ShowSheets.UseVisualStyleBackColor = true;
            this.ShowSheets.Click += new System.EventHandler(this.ShowSheets_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 6, 18, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Angezeigte Tabellenblätter";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(256, 15);
            this.label2.Margin = new System.Windows.Forms.Padding(6, 6, 18, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(167, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "Ausgeblendete Tabellenblätter";
            // 
            // VisibleSheets
            // 
            this.VisibleSheets.FormattingEnabled = true;
            this.VisibleSheets.ItemHeight = 15;
            this.VisibleSheets.Location = new System.Drawing.Point(18, 39);
            this.VisibleSheets.Margin = new System.Windows.Forms.Padding(3, 3, 18, 3);
            this.VisibleSheets.Name = "VisibleSheets";
            this.VisibleSheets.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.VisibleSheets.Size = new System.Drawing.Size(220, 169);
            this.VisibleSheets.TabIndex = 4;
            // 
            // InvisibleSheets
            // 
            this.InvisibleSheets.FormattingEnabled = true;
            this.InvisibleSheets.ItemHeight = 15;
            this.InvisibleSheets.Location = new System.Drawing.Point(259, 39);
            this.InvisibleSheets.Name = "InvisibleSheets";
            this.InvisibleSheets.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.InvisibleSheets.Size = new System.Drawing.Size(220, 169);
            this.InvisibleSheets.TabIndex = 5;
            // 
            // ToggleSheetVisibility
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 254);
            this.Controls.Add(this.InvisibleSheets);
            this.Controls.Add(this.VisibleSheets);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ShowSheets);
            this.Controls.Add(this.HideSheets);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ToggleSheetVisibility";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sichtbarkeit Arbeitsblätter";
            this.Load += new System.EventHandler(this.ToggleSheetVisibility_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
