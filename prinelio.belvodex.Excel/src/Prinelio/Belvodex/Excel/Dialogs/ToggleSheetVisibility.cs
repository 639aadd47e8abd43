/*
 * Lets the user hide or show sheets of Excel's current workbook by moving them between two
 * multi-select lists. On load the dialog sets its icon and fills both lists. Each button sets
 * Visible on every selected sheet by name and then rebuilds the lists from the workbook, so the
 * lists always mirror Excel rather than tracking their own changes.
 */
using prinelio.belvodex.Share.Classes;
using System;
using System.Windows.Forms;

namespace prinelio.belvodex.Excel.Dialogs
{
    public partial class ToggleSheetVisibility : Form
    {
        public ToggleSheetVisibility()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Every sheet is checked afresh on each call. Only xlSheetVisible counts as visible, so
        /// any other visibility state puts the sheet's name in InvisibleSheets.
        /// </summary>
        private void RefreshView()
        {
            VisibleSheets.Items.Clear();
            InvisibleSheets.Items.Clear();

            foreach (dynamic s in Globals.ThisAddIn.Application.Sheets)
            {

                if (s.Visible == Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVisible)
                {
                    VisibleSheets.Items.Add(s.Name);
                } else
                {
                    InvisibleSheets.Items.Add(s.Name);
                }
            }
        }

        private void ToggleSheetVisibility_Load(object sender, EventArgs e)
        {
            this.Icon = IconCrawler.GetIconByName("prinelioIco32");
            this.RefreshView();
        }

        /// <summary>
        /// A failure on one sheet shows a message and the loop carries on with the remaining
        /// selections. The catch shows the same text for any exception.
        /// </summary>
        private void HideSheets_Click(object sender, EventArgs e)
        {
            // With nothing selected, the handler does nothing and skips the refresh.
            if (VisibleSheets.SelectedItems.Count > 0)
            {
                foreach (var i in VisibleSheets.SelectedItems)
                {
                    try
                    {
                        Globals.ThisAddIn.Application.Sheets[i.ToString()].Visible = false;
                    } catch (Exception)
                    {
                        MessageBox.Show("Das letzte aktive Blatt kann nicht ausgeblendet werden");
                    }
                }

                // The lists are rebuilt once after the loop, so sheets that failed to hide stay
                // listed as visible.
                this.RefreshView();
            }
        }

        private void ShowSheets_Click(object sender, EventArgs e)
        {
            if (InvisibleSheets.SelectedItems.Count > 0)
            {
                // Errors here show the exception's message and stack trace, then the loop
                // continues with the next selected sheet.
                foreach (var i in InvisibleSheets.SelectedItems)
                {
                    try
                    {
                        Globals.ThisAddIn.Application.Sheets[i.ToString()].Visible = true;
                    } catch (Exception error) {
                        MessageBox.Show(error.Message + "\n Details: \n" + error.StackTrace);
                    }
                    
                }
                this.RefreshView();
            }
        }
    }
}
