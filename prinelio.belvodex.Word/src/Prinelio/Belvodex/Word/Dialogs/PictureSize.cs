/*
 * Dialog that scales each inline shape in the current selection to one percentage entered by the
 * user, and stays open after scaling.
 */
using prinelio.belvodex.Share.Classes;
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace prinelio.belvodex.Word.Dialogs
{
    public partial class PictureSize : Form
    {
        public PictureSize()
        {
            InitializeComponent();
        }

        private void PictureSize_Load(object sender, EventArgs e)
        {
            this.Icon = IconCrawler.GetIconByName("prinelioIco32");
        }

        /// <summary>
        /// markierte Bilder auf den eingegebenen Prozentsatz ihrer Originalgröße skalieren
        /// </summary>
        private void ScalePictures_Click(object sender, EventArgs e)
        {
            // Text, decimals, zero and negative numbers are rejected; an entry of 150 sets both
            // the height and the width scale to 150, which keeps the proportions.
            if (!Int32.TryParse(Percent.Text, out int percent) || percent < 1)
            {
                MessageBox.Show("Bitte eine ganze Zahl größer 0 eingeben.");
                return;
            }

            int count = 0;
            foreach (InlineShape shape in Globals.ThisAddIn.Application.Selection.InlineShapes)
            {
                shape.ScaleHeight = percent;
                shape.ScaleWidth = percent;
                count++;
            }

            // Only the counter shows that the selection held no pictures, since in that case the
            // loop simply does not run.
            if (count == 0)
            {
                MessageBox.Show("Keine Bilder markiert.");
            }
        }
    }
}
