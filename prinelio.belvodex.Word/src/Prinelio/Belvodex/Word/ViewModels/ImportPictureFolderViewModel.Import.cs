/*
 * Builds a PictureImporter from the dialog's options and imports picturesInFolders, reporting
 * progress as it goes. EmbedAndLinkPictures switches on both linking and embedding. The title
 * source is Custom if chosen, otherwise Filename, otherwise Abbildung.
 */
using prinelio.belvodex.Word.Classes;

namespace Prinelio.Belvodex.Word.ViewModels
{
    partial class ImportPictureFolderViewModel
    {
        public void ImportPictures()
        {
            var importer = new PictureImporter
            {
                LinkPictures = LinkPictures | EmbedAndLinkPictures,
                EmbedPictures = EmbedPictures | EmbedAndLinkPictures,
                WithTitle = EnablePictureTitle,
                Title = PictureTitleCustom ? PictureImporter.TitleSource.Custom
                    : PictureTitleFilename ? PictureImporter.TitleSource.Filename : PictureImporter.TitleSource.Abbildung,
                CustomTitle = CustomPictureTitle,
                TitleAsAlternativeText = UseTitleAsAlternativetext,
                ParagraphStyle = SelectedStyle?.Name
            };

            importer.Import(picturesInFolders, done =>
            {
                // Multiplying before dividing keeps integer precision: 3 done of 8 gives 300 / 8 =
                // 37, whereas 3 / 8 * 100 would give 0.
                ProgressValue = done * 100 / picturesInFolders.Count;
                NotifyPropertyChanged("ProgressValue");
            });
        }
    }
}
