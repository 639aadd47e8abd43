namespace prinelio.belvodex.Word.Dialogs
{
    partial class RemoveHeadingList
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
            this.Headings = new System.Windows.Forms.CheckedListBox();
            this.RemoveListing = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Headings
            // 
            this.Headings.CheckOnClick = true;
            this.Headings.FormattingEnabled = true;
            this.Headings.Location = new System.Drawing.Point(12, 12);
            this.Headings.Name = "Headings";
            this.Headings.Size = new System.Drawing.Size(180, 166);
            this.Headings.TabIndex = 0;
            // 
            // RemoveListing
            // 
            this.RemoveListing.Location = new System.Drawing.Point(12, 186);
            this.RemoveListing.Name = "RemoveListing";
            this.RemoveListing.Size = new System.Drawing.Size(180, 23);
            this.RemoveListing.TabIndex = 1;
            this.RemoveListing.Text = "Nummerierung entfernen";
            this.RemoveListing.UseVisualStyleBackColor = true;
            this.RemoveListing.Click += new System.EventHandler(this.RemoveListing_Click);
            // 
            // RemoveHeadingList
            // 
            this.AcceptButton = this.RemoveListing;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(204, 221);
            this.Controls.Add(this.RemoveListing);
            this.Controls.Add(this.Headings);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemoveHeadingList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Überschriftennummerierung entfernen";
            this.Load += new System.EventHandler(this.RemoveHeadingList_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckedListBox Headings;
        private System.Windows.Forms.Button RemoveListing;
    }
}
