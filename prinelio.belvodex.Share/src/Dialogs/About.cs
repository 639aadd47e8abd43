/*
 * Code-behind for the About dialog. On Load it sets the icon and logo and creates an
 * AboutViewModel with this form as its ViewHost. It then copies the author, installed version,
 * license text and each used assembly's name and version into the controls. The Changelog and
 * Close buttons run the view model's commands.
 */
using prinelio.belvodex.Share.Classes;
using Prinelio.Belvodex.Data.Manager.ViewModels;
using Prinelio.Belvodex.Data.Models;
using System;
using System.Windows.Forms;

namespace prinelio.belvodex.Share.Dialogs
{
    public partial class About : Form
    {
        private AboutViewModel viewModel;

        public About()
        {
            InitializeComponent();
        }

        private void About_Load(object sender, EventArgs e)
        {
            this.Icon = IconCrawler.GetIconByName("prinelioIco32");
            this.Logo.Image = IconCrawler.GetBitmapByName("prinelioLogo");

            viewModel = new AboutViewModel();
            viewModel.ViewHost = this;

            AuthorValue.Text = viewModel.AssemblyAuthor;
            VersionValue.Text = viewModel.InstalledVersion.ToString();
            License.Text = viewModel.License;

            foreach (AssemblyInformation assembly in viewModel.UsedAssemblies)
            {
                UsedAssemblies.Items.Add(new ListViewItem(new[] { assembly.Name, assembly.Version }));
            }
        }

        private void Changelog_Click(object sender, EventArgs e)
        {
            // viewModel is created only in About_Load, so both buttons depend on Load having
            // already run.
            viewModel.OpenChangelogCommand.Execute(null);
        }

        private void CloseDialog_Click(object sender, EventArgs e)
        {
            viewModel.CloseCommand.Execute(null);
        }
    }
}
