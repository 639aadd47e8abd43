/*
 * Dialog that lists heading levels one to nine as check boxes, passes the checked ones to
 * Docu.RemoveHeadingNumbering for the active document, and then closes.
 */
using prinelio.belvodex.Share.Classes;
using prinelio.belvodex.Word.Classes;
using System;
using System.Linq;
using System.Windows.Forms;

namespace prinelio.belvodex.Word.Dialogs
{
    public partial class RemoveHeadingList : Form
    {
        public RemoveHeadingList()
        {
            InitializeComponent();
        }

        private void RemoveHeadingList_Load(object sender, EventArgs e)
        {
            this.Icon = IconCrawler.GetIconByName("prinelioIco32");
            for (int x = 1; x < 10; x++)
            {
                Headings.Items.Add($"Überschrift {x}");
            }
        }

        private void RemoveListing_Click(object sender, EventArgs e)
        {
            if (Headings.CheckedItems.Count == 0)
            {
                MessageBox.Show("Bitte mindestens eine Überschrift wählen.");
                return;
            }

            Docu thisDoc = new Docu(Globals.ThisAddIn.Application.ActiveDocument);
            // The checked item texts themselves, such as "Überschrift 2", are passed as strings,
            // so the wording given to the items at load is exactly what Docu receives.
            thisDoc.RemoveHeadingNumbering(Headings.CheckedItems.Cast<string>());
            Close();
        }
    }
}
