// Stand-in for Word's document: its text, styles, sections, shapes, properties, custom XML and attached template.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("55cc7979-8e6e-4752-bbf3-0f977a00a742")]
    public interface Document
    {
        string Path { get; }
        string Name { get; }
        string FullName { get; }
        dynamic CustomDocumentProperties { get; }
        CustomXMLParts CustomXMLParts { get; }
        Range Content { get; }
        Characters Characters { get; }
        Paragraphs Paragraphs { get; }
        Sections Sections { get; }
        Styles Styles { get; }
        Tables Tables { get; }
        ContentControls ContentControls { get; }
        InlineShapes InlineShapes { get; }
        Shapes Shapes { get; }
        dynamic AttachedTemplate { get; }
        void set_AttachedTemplate(ref object prop);
        bool EmbedTrueTypeFonts { get; set; }
        void UpdateStyles();
        void Save();
        void SaveAs2([Optional] ref object FileName);
        void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat, bool UseISO19005_1 = false);
        void Close([Optional] ref object SaveChanges);
    }

    public class DocumentClass : Document
    {
        internal readonly Application App;
        internal readonly Story Main;
        internal readonly Window Window;
        internal readonly Styles StyleList;
        internal readonly DocumentPropertiesClass Properties = new DocumentPropertiesClass();
        internal readonly List<Table> TableList = new List<Table>();
        internal readonly List<Shape> ShapeList = new List<Shape>();
        internal readonly List<BuildingBlock> Blocks = new List<BuildingBlock>();
        private readonly List<Section> sections = new List<Section>();
        private readonly CustomXMLParts parts = new CustomXMLParts();
        private Template template;

        internal DocumentClass(Application app, string fullName)
        {
            App = app;
            FullName = fullName;
            Main = new Story(this);
            Window = new Window(this);
            StyleList = new Styles(this);
        }

        public string FullName { get; private set; }

        public string Name => System.IO.Path.GetFileName(FullName);

        public string Path => System.IO.Path.GetDirectoryName(FullName) ?? "";

        public dynamic CustomDocumentProperties => Properties;

        public CustomXMLParts CustomXMLParts => parts;

        public Characters Characters => new Characters(Main);

        public Paragraphs Paragraphs => Content.Paragraphs;

        public Sections Sections => new Sections(SectionList);

        public Styles Styles => StyleList;

        public Tables Tables => new Tables(TableList);

        public ContentControls ContentControls => new ContentControlsClass((RangeClass)Content);

        public InlineShapes InlineShapes => new InlineShapes((RangeClass)Content);

        public Shapes Shapes => new Shapes(ShapeList);

        public dynamic AttachedTemplate => template ?? App.NormalTemplate;

        /// <summary>A template, its file name, or nothing (Normal.dotm).</summary>
        public void set_AttachedTemplate(ref object prop)
        {
            template = prop as Template ?? (string.IsNullOrEmpty(prop as string) ? null : new Template((string)prop));
        }

        public bool EmbedTrueTypeFonts { get; set; }

        /// <summary>Copies the attached template's styles into the document.</summary>
        public void UpdateStyles()
        {
            foreach (Style style in ((Template)AttachedTemplate).Doc.StyleList.List)
            {
                var own = StyleList.Find(style.NameLocal) ?? StyleList.Add(style.NameLocal, style.Type);
                own.CopyFrom(style);
            }
        }

        public void Save()
        {
            // Unlike Word, which asks for a file name when a document has never been saved, this
            // stub throws. It writes the file only when the application's BeforeSave returns true.
            if (Path == "") throw new COMException("Das Dokument wurde noch nicht gespeichert.");
            if (App.BeforeSave(this)) TextFile.Save(this, FullName, false);
        }

        public void SaveAs2(ref object FileName)
        {
            if (!App.BeforeSave(this)) return;
            FullName = (string)FileName;
            TextFile.Save(this, FullName, false);
        }

        public void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat, bool UseISO19005_1 = false)
        {
            // The export format and the PDF/A flag are ignored, and the file is written through
            // TextFile.Save rather than as the PDF or XPS file that Word produces.
            TextFile.Save(this, OutputFileName, true);
        }

        public void Close(ref object SaveChanges)
        {
            // Only a boolean true saves here. Word also takes WdSaveOptions values, and when the
            // argument is omitted it asks about unsaved changes.
            if (SaveChanges is bool save && save) Save();
            App.Remove(this);
        }

        public Range Content => new RangeClass(Main, 0, Main.Chars.Count);

        internal IEnumerable<Story> Stories => new[] { Main }.Concat(SectionList.SelectMany(s => s.Stories));

        /// <summary>One section for each section break in the main text, and one after the last.</summary>
        internal List<Section> SectionList
        {
            get
            {
                int n = 1 + Main.Chars.Count(c => c.C == '\f');
                while (sections.Count < n) sections.Add(new Section(this));
                sections.RemoveRange(n, sections.Count - n);
                return sections;
            }
        }

        internal int SectionAt(int position)
        {
            return 1 + Main.Chars.Take(position).Count(c => c.C == '\f');
        }
    }

    /// <summary>The document's styles, with Word's built-in ones that the add-in names.</summary>
    public class Styles : IEnumerable
    {
        internal readonly List<Style> List = new List<Style>();
        internal readonly DocumentClass Doc;

        internal Styles(DocumentClass doc)
        {
            Doc = doc;
            var names = new[] { "Standard", "Abbildungsverzeichnis", "Beschriftung" }.Concat(Enumerable.Range(1, 9).Select(i => "Überschrift " + i));
            // This stub has only these twelve built-in paragraph styles, while Word provides many
            // more built-in styles, including character and table styles.
            foreach (string name in names) List.Add(new Style(this, name, WdStyleType.wdStyleTypeParagraph, true));
        }

        public Style Add(string Name, WdStyleType Type = WdStyleType.wdStyleTypeParagraph)
        {
            if (Find(Name) != null) throw new COMException("Dieser Formatvorlagenname ist bereits vorhanden.");
            var style = new Style(this, Name, Type, false);
            List.Add(style);
            return style;
        }

        public Style this[object Index]
        {
            get
            {
                // An integer is taken only as a 1-based position, so negative WdBuiltinStyle
                // constants, which Word accepts, throw here.
                var style = Index is int i ? List.ElementAtOrDefault(i - 1) : Find(Index as string);
                return style ?? throw new COMException("Der angeforderte Member der Sammlung existiert nicht.");
            }
        }

        public IEnumerator GetEnumerator()
        {
            return List.ToList().GetEnumerator();
        }

        internal Style Find(string name)
        {
            return List.FirstOrDefault(s => string.Equals(s.NameLocal, name, StringComparison.OrdinalIgnoreCase));
        }

        internal Style Resolve(object value)
        {
            return value as Style ?? this[value];
        }
    }

    public class Style
    {
        private readonly Styles owner;

        internal Style(Styles owner, string name, WdStyleType type, bool builtIn)
        {
            this.owner = owner;
            NameLocal = name;
            Type = type;
            BuiltIn = builtIn;
        }

        public string NameLocal { get; }

        public WdStyleType Type { get; }

        public bool BuiltIn { get; }

        public Font Font { get; } = new Font(null);

        public int Priority { get; set; } = 99;

        /// <summary>Removes a style of one's own; its text falls back to Standard (no character style).</summary>
        public void Delete()
        {
            if (BuiltIn) throw new COMException("Integrierte Formatvorlagen können nicht gelöscht werden.");
            owner.List.Remove(this);
            foreach (var c in owner.Doc.Stories.SelectMany(s => s.Chars))
            {
                if (c.CharStyle == NameLocal) c.CharStyle = null;
                if (c.ParaStyle == NameLocal) c.ParaStyle = "Standard";
            }
        }

        internal Style Wrapper()
        {
            return (Style)MemberwiseClone();
        }

        internal void CopyFrom(Style style)
        {
            Priority = style.Priority;
            Font.CopyFrom(style.Font);
        }
    }

    /// <summary>A style's font, or a range's: Bold and Name then read (uniform, else undefined) and set its characters.</summary>
    public class Font
    {
        private readonly RangeClass range;
        private bool bold;
        private string name = "";

        internal Font(RangeClass range)
        {
            this.range = range;
        }

        public int Bold
        {
            get { return range == null ? (bold ? -1 : 0) : Uniform(c => c.Bold ? -1 : 0, 9999999); }
            set
            {
                if (range == null) bold = value != 0;
                else foreach (var c in range.Chars) c.Bold = value != 0;
            }
        }

        public string Name
        {
            get { return range == null ? name : Uniform(c => c.FontName ?? "", ""); }
            set
            {
                if (range == null) name = value;
                else foreach (var c in range.Chars) c.FontName = value;
            }
        }

        /// <summary>
        /// Subscript, Superscript and Hidden are stored values that never change a range's
        /// characters, while Word applies them to the range's text when they are set.
        /// </summary>
        public int Subscript { get; set; }

        public int Superscript { get; set; }

        public int Hidden { get; set; }

        internal void CopyFrom(Font font)
        {
            bold = font.bold;
            name = font.name;
            Subscript = font.Subscript;
            Superscript = font.Superscript;
            Hidden = font.Hidden;
        }

        private T Uniform<T>(Func<Ch, T> value, T mixed)
        {
            var chars = range.S == range.E ? new[] { range.Story.EndOf(range.S) } : range.Chars;
            var values = chars.Select(value).Distinct().ToList();
            return values.Count == 1 ? values[0] : mixed;
        }
    }

    public class Tables : IEnumerable
    {
        private readonly List<Table> tables;

        internal Tables(List<Table> tables)
        {
            this.tables = tables;
        }

        public IEnumerator GetEnumerator()
        {
            return tables.ToList().GetEnumerator();
        }
    }

    public class Table
    {
        private readonly DocumentClass doc;
        internal readonly string StyleName;

        internal Table(DocumentClass doc, string styleName)
        {
            this.doc = doc;
            StyleName = styleName;
        }

        /// <summary>As Word: a new Style object each time it is asked for.</summary>
        public dynamic Style => doc.StyleList.Find(StyleName)?.Wrapper();
    }

    /// <summary>A template: a document file read for its styles and building blocks (none when the file is missing).</summary>
    public class Template
    {
        internal readonly DocumentClass Doc;

        internal Template(string fullName)
        {
            FullName = fullName;
            Doc = new DocumentClass(null, fullName);
            if (File.Exists(fullName)) TextFile.Load(Doc, fullName);
        }

        public string FullName { get; }

        /// <summary>COM's late binding finds FullName whatever the case; AboutTemplate reads Fullname.</summary>
        public string Fullname => FullName;

        public BuildingBlockEntries BuildingBlockEntries => new BuildingBlockEntriesClass(Doc.Blocks);
    }

    [ComImport, Guid("b148bc90-6745-4959-b678-6e67f00a834a")]
    public interface BuildingBlockEntries
    {
        int Count { get; }
        BuildingBlock Item(ref object Index);
    }

    public class BuildingBlockEntriesClass : BuildingBlockEntries
    {
        private readonly List<BuildingBlock> blocks;

        internal BuildingBlockEntriesClass(List<BuildingBlock> blocks)
        {
            this.blocks = blocks;
        }

        public int Count => blocks.Count;

        public BuildingBlock Item(ref object Index)
        {
            // An index outside 1..Count raises the list's ArgumentOutOfRangeException instead of
            // the COMException Word raises for a missing member.
            return blocks[Convert.ToInt32(Index) - 1];
        }
    }

    public class BuildingBlock
    {
        internal BuildingBlock(string type, string name)
        {
            Type = new BuildingBlockType(type);
            Name = name;
        }

        public string Name { get; }

        public BuildingBlockType Type { get; }
    }

    public class BuildingBlockType
    {
        internal BuildingBlockType(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
