using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace prinelio.belvodex.Word.Classes
{
    /// <summary>
    /// Bilder (*.jp*g) eines Verzeichnisses an der Markierung einfügen
    /// (Dialog ImportPicturesFromFolder und ImportPictureFolderViewModel)
    /// </summary>
    class PictureImporter
    {
        /// <summary>
        ///  Woher der Bildtitel kommt
        /// </summary>
        public enum TitleSource
        {
            Abbildung = 1,
            Custom = 2,
            Filename = 3
        }

        public bool LinkPictures { get; set; }

        public bool EmbedPictures { get; set; } = true;

        public bool WithTitle { get; set; }

        public TitleSource Title { get; set; } = TitleSource.Abbildung;

        public string CustomTitle { get; set; } = "";

        public bool TitleAsAlternativeText { get; set; }

        public string ParagraphStyle { get; set; }

        /// <summary>
        /// Die Bilder im Verzeichnis (wahlweise mit Unterverzeichnissen), nach Namen geordnet
        /// </summary>
        public static List<FileInfo> FindPictures(string folder, bool recursive)
        {
            // The pattern matches both .jpg and .jpeg. Results are sorted by full path, so in
            // recursive mode each subfolder's pictures stay together.
            return Directory.GetFiles(folder, "*.jp*g", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly)
                .OrderBy(file => file).Select(file => new FileInfo(file)).ToList();
        }

        /// <summary>
        /// Fügt die Bilder nach der Markierung ein: je Bild ein Absatz im gewählten Format, auf Wunsch mit
        /// Beschriftung darunter ("Abbildung n", eigener Titel mit Nummer oder Dateiname) und dem Titel als Alternativtext
        /// </summary>
        public void Import(IEnumerable<FileInfo> pictures, Action<int> progress)
        {
            Range range = Globals.ThisAddIn.Application.Selection.Range;
            object collapseEnd = WdCollapseDirection.wdCollapseEnd;
            // The counter is incremented before use, so the first caption reads "Abbildung 1".
            // With the custom title "Foto", the third picture gets "Foto 3".
            int number = 0;

            foreach (FileInfo picture in pictures)
            {
                number++;
                string title = Title == TitleSource.Filename ? Path.GetFileNameWithoutExtension(picture.Name)
                    : (Title == TitleSource.Custom ? CustomTitle : "Abbildung") + " " + number;

                // Collapsing to the end places each picture after the previous one instead of
                // replacing the selection.
                range.Collapse(ref collapseEnd);
                InlineShape shape = range.InlineShapes.AddPicture(picture.FullName, LinkPictures, EmbedPictures, range);
                if (TitleAsAlternativeText)
                {
                    shape.AlternativeText = title;
                }

                // The range moves to the new picture, so the paragraph mark goes in right after it
                // and the style applies to the picture's paragraph.
                range = shape.Range;
                range.InsertAfter("\r");
                if (!string.IsNullOrEmpty(ParagraphStyle))
                {
                    range.set_Style(ParagraphStyle);
                }

                if (WithTitle)
                {
                    range.Collapse(ref collapseEnd);
                    range.InsertAfter(title + "\r");
                    // The caption style is addressed by its German local name "Beschriftung".
                    range.set_Style("Beschriftung");
                }

                // Reports the number of pictures inserted so far, starting at 1. A null callback
                // is skipped.
                progress?.Invoke(number);
            }
        }
    }
}
