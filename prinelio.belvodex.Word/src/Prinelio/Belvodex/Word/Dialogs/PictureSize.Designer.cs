namespace prinelio.belvodex.Word.Dialogs
{
    partial class PictureSize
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
            this.Percent = new System.Windows.Forms.TextBox();
            this.ScalePictures = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Größe in Prozent:";
            // 
            // Percent
            // 
            this.Percent.Location = new System.Drawing.Point(120, 12);
            this.Percent.Name = "Percent";
            this.Percent.Size = new System.Drawing.Size(60, 23);
            this.Percent.TabIndex = 1;
            this.Percent.Text = "100";
            // 
            // ScalePictures
            // 
            this.ScalePictures.Location = new System.Drawing.Point(105, 44);
            this.ScalePictures.Name = "ScalePictures";
            this.ScalePictures.Size = new System.Drawing.Size(75, 23);
            this.ScalePictures.TabIndex = 2;
            this.ScalePictures.Text = "Skalieren";
            this.ScalePictures.UseVisualStyleBackColor = true;
            this.ScalePictures.Click += new System.EventHandler(this.ScalePictures_Click);
            // 
            // PictureSize
            // 
            this.AcceptButton = this.ScalePictures;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(192, 79);
            this.Controls.Add(this.ScalePictures);
            this.Controls.Add(this.Percent);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PictureSize";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Markierte Bilder skalieren";
            this.Load += new System.EventHandler(this.PictureSize_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Percent;
        private System.Windows.Forms.Button ScalePictures;
    }
}
