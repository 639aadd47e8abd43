/*
 * Gathers information about the active Word document's styles and the building blocks of its
 * attached template for display. The constructor captures the document and template, then fills
 * private style lists split by type, plus a building-block list. The public style properties
 * expose only non-built-in styles, rebuilt as new collections on every read. Two remove commands
 * are enabled only while their matching selection list has entries.
 */
namespace Prinelio.Belvodex.Word.ViewModels
{
    #region Using Directives

    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;
    using Prinelio.Belvodex.Windows;
    using Prinelio.Belvodex.Word.Models;
    using System.Diagnostics;
    using prinelio.belvodex.Word;

    #endregion

    public partial class AboutTemplateViewModel : ViewModelBase
    {
        /// <summary>
        /// Captured once at construction. The view model stays tied to this document even if
        /// another document becomes active later.
        /// </summary>
        private readonly Microsoft.Office.Interop.Word.Document document;
        private readonly Microsoft.Office.Interop.Word.Template attachedTemplate;
        private ObservableCollection<Style> paragraphStyles;
        private ObservableCollection<Style> characterStyles;
        private ObservableCollection<Style> tableStyles;

        #region Constructors

        public AboutTemplateViewModel()
        {
            if (Process.GetCurrentProcess().ProcessName == "devenv") return;

            this.document = Globals.ThisAddIn.Application.ActiveDocument;
            // AttachedTemplate comes back as object, so it is cast to Template to reach FullName
            // and BuildingBlockEntries.
            this.attachedTemplate = (Microsoft.Office.Interop.Word.Template)this.document.AttachedTemplate;
            // The selection lists are created before WireCommands, because the command guards call
            // Any on them.
            this.SelectedParagraphStyles = new ObservableCollection<Style>();
            this.SelectedCharacterStyles = new ObservableCollection<Style>();

            this.GetStyles();
            this.GetBuildingBlocks();

            this.WireCommands();
        }

        #endregion

        #region Properties

        public ObservableCollection<Style> ParagraphStyles
        {
            get
            {
                // Builds a new filtered collection on every read, so edits to the returned
                // collection never reach paragraphStyles. For example, 120 styles with 5 custom
                // ones yields 5.
                return new ObservableCollection<Style>(this.paragraphStyles.Where(p => p.IsBuiltIn == false).ToList());
            }
        }

        public ObservableCollection<Style> CharacterStyles
        {
            get
            {
                return new ObservableCollection<Style>(this.characterStyles.Where(p => p.IsBuiltIn == false).ToList());
            }
        }

        public ObservableCollection<Style> TableStyles
        {
            get
            {
                return new ObservableCollection<Style>(this.tableStyles.Where(p => p.IsBuiltIn == false).ToList());
            }
        }

        public ObservableCollection<BuildingBlock> BuildingBlocks { get; set; }

        public ObservableCollection<Style> SelectedParagraphStyles { get; set; }

        public ObservableCollection<Style> SelectedCharacterStyles { get; set; }

        public string TemplateName
        {
            get
            {

                // FullName is the template's full path, not only its file name.
                return this.attachedTemplate.FullName;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each Word style is placed by its Type into the paragraph, character or table list;
        /// styles of any other type are skipped. Table styles are checked against the document's
        /// tables instead of IsStyleUsed.
        /// </summary>
        public void GetStyles()
        {
            this.paragraphStyles = new ObservableCollection<Style>();
            this.characterStyles = new ObservableCollection<Style>();
            this.tableStyles = new ObservableCollection<Style>();

            foreach (Microsoft.Office.Interop.Word.Style item in this.document.Styles)
            {
                if (item.Type == Microsoft.Office.Interop.Word.WdStyleType.wdStyleTypeParagraph)
                {
                    var style = new Style(item.NameLocal, item.BuiltIn, this.IsStyleUsed(item));
                    this.paragraphStyles.Add(style);
                }

                if (item.Type == Microsoft.Office.Interop.Word.WdStyleType.wdStyleTypeCharacter)
                {
                    var style = new Style(item.NameLocal, item.BuiltIn, this.IsStyleUsed(item));
                    this.characterStyles.Add(style);
                }

                if (item.Type == Microsoft.Office.Interop.Word.WdStyleType.wdStyleTypeTable)
                {
                    var style = new Style(item.NameLocal, item.BuiltIn, this.IsTableStyleUsed(item));
                    this.tableStyles.Add(style);
                }
            }

            base.NotifyPropertyChanged("ParagraphStyles");
            base.NotifyPropertyChanged("CharacterStyles");
        }

        public void GetBuildingBlocks()
        {
            this.BuildingBlocks = new ObservableCollection<BuildingBlock>();

            // Word collections are 1-based, so the bound Count + 1 visits 1 to Count; with Count 3
            // the loop uses 1, 2 and 3.
            for (int i = 1; i < this.attachedTemplate.BuildingBlockEntries.Count + 1; i++)
            {
                // Item takes its index by ref as object, so the int is boxed into a local first.
                object index = i;
                BuildingBlock buildingBlock = new BuildingBlock
                {
                    Name = this.attachedTemplate.BuildingBlockEntries.Item(ref index).Name,
                    Type = this.attachedTemplate.BuildingBlockEntries.Item(ref index).Type.Name
                };
                
                this.BuildingBlocks.Add(buildingBlock);
            }
        }

        /// <summary>
        /// Compares localized style names and returns at the first table that matches. A document
        /// without tables gives false.
        /// </summary>
        private bool IsTableStyleUsed(Microsoft.Office.Interop.Word.Style style)
        {
            foreach (Microsoft.Office.Interop.Word.Table table in this.document.Tables)
            {
                if (table.Style.NameLocal == style.NameLocal)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Used as the guard for RemoveParagraphStyleCommand; it is true only while at least one
        /// paragraph style is selected.
        /// </summary>
        public bool IsParagraphStyleSelected(object parameter)
        {
            return this.SelectedParagraphStyles.Any();
        }

        public bool IsCharacterStyleSelected(object parameter)
        {
            return this.SelectedCharacterStyles.Any();
        }

        #endregion
        #region Commands

        public ICommand RemoveParagraphStyleCommand { get; set; }
        
        public ICommand RemoveCharacterStyleCommand { get; set; }
       
        #endregion

        private void WireCommands()
        {
            this.RemoveParagraphStyleCommand = new ActionCommand(this.RemoveParagraphStyle, this.IsParagraphStyleSelected);
            this.RemoveCharacterStyleCommand = new ActionCommand(this.RemoveCharacterStyle, this.IsCharacterStyleSelected);
        }
    }
}
