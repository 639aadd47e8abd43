// Stand-in for Word's paragraphs, sections (page setup, headers, footers), selection, content controls, shapes, fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    public class Paragraphs : IEnumerable
    {
        private readonly List<Paragraph> items;

        internal Paragraphs(IEnumerable<Paragraph> items)
        {
            this.items = items.ToList();
        }

        public int Count => items.Count;

        public Paragraph this[int Index] => items[Index - 1];

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    /// <summary>A paragraph; it moves with the edits before it.</summary>
    public class Paragraph
    {
        private readonly RangeClass span;

        internal Paragraph(Story story, int start, int end)
        {
            span = new RangeClass(story, start, end);
        }

        public Range Range => new RangeClass(span.Story, span.S, span.E);
    }

    public class Sections : IEnumerable
    {
        private readonly List<Section> items;

        internal Sections(IEnumerable<Section> items)
        {
            this.items = items.ToList();
        }

        public int Count => items.Count;

        public Section this[int Index] => items[Index - 1];

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class Section
    {
        private readonly DocumentClass doc;

        internal Section(DocumentClass doc)
        {
            this.doc = doc;
            // Each section gets stories of its own here; in Word the headers and footers of a new
            // section start linked to the previous section's.
            Headers = new HeadersFooters(doc);
            Footers = new HeadersFooters(doc);
        }

        public int Index => doc.SectionList.IndexOf(this) + 1;

        public PageSetup PageSetup { get; } = new PageSetup();

        public HeadersFooters Headers { get; }

        public HeadersFooters Footers { get; }

        internal IEnumerable<Story> Stories => Headers.Stories.Concat(Footers.Stories);
    }

    /// <summary>Page setup in points, Word's defaults for A4.</summary>
    public class PageSetup
    {
        public float TopMargin { get; set; } = 70.85f;

        public float BottomMargin { get; set; } = 56.7f;

        public float LeftMargin { get; set; } = 70.85f;

        public float RightMargin { get; set; } = 56.7f;

        public WdPaperSize PaperSize { get; set; } = WdPaperSize.wdPaperA4;

        public WdOrientation Orientation { get; set; }

        public WdVerticalAlignment VerticalAlignment { get; set; }

        public float HeaderDistance { get; set; } = 35.4f;

        public float FooterDistance { get; set; } = 35.4f;
    }

    public class HeadersFooters
    {
        private readonly Dictionary<WdHeaderFooterIndex, HeaderFooter> items = new Dictionary<WdHeaderFooterIndex, HeaderFooter>();
        private readonly DocumentClass doc;

        internal HeadersFooters(DocumentClass doc)
        {
            this.doc = doc;
        }

        public HeaderFooter this[WdHeaderFooterIndex Index] =>
            items.TryGetValue(Index, out var item) ? item : items[Index] = new HeaderFooter(new Story(doc));

        internal IEnumerable<Story> Stories => items.Values.Select(h => h.Story);
    }

    /// <summary>A header or footer: a story of its own.</summary>
    public class HeaderFooter
    {
        internal readonly Story Story;

        internal HeaderFooter(Story story)
        {
            Story = story;
        }

        public Range Range => new RangeClass(Story, 0, Story.Chars.Count);
    }

    /// <summary>The selection of a document's window. Range.Select() sets it and raises WindowSelectionChange.</summary>
    public class Selection
    {
        internal readonly RangeClass Span;
        private readonly DocumentClass doc;

        internal Selection(DocumentClass doc)
        {
            this.doc = doc;
            Span = new RangeClass(doc.Main, 0, 0);
        }

        public Range Range => new RangeClass(doc.Main, Span.S, Span.E);

        public Paragraphs Paragraphs => Span.Paragraphs;

        public Sections Sections => new Sections(doc.SectionList.Skip(doc.SectionAt(Span.S) - 1).Take(ActiveEndSection - doc.SectionAt(Span.S) + 1));

        public Fields Fields => Span.Fields;

        public InlineShapes InlineShapes => Span.InlineShapes;

        /// <summary>Information[WdInformation...] as COM's indexed property.</summary>
        public SelectionInformation Information => new SelectionInformation(this);

        internal int ActiveEndSection => doc.SectionAt(Math.Max(Span.S, Span.E - 1));
    }

    public class SelectionInformation
    {
        private readonly Selection selection;

        internal SelectionInformation(Selection selection)
        {
            this.selection = selection;
        }

        public dynamic this[WdInformation Type]
        {
            get
            {
                // Only the active end's section number is answered here, and every other kind
                // throws; Word answers many other kinds of information.
                if (Type == WdInformation.wdActiveEndSectionNumber) return selection.ActiveEndSection;
                throw new COMException("Der Wert liegt außerhalb des zulässigen Bereichs.");
            }
        }
    }

    [ComImport, Guid("da9cfe58-8689-4ede-9ba0-76386a735b03")]
    public interface ContentControls : IEnumerable
    {
        ContentControl Add(WdContentControlType Type, [Optional] ref object Range);
    }

    /// <summary>The content controls within a range, in text order; Add wraps the given range (else this one).</summary>
    public class ContentControlsClass : ContentControls
    {
        private readonly RangeClass range;

        internal ContentControlsClass(RangeClass range)
        {
            this.range = range;
        }

        public ContentControl Add(WdContentControlType Type, ref object Range)
        {
            var target = Range as RangeClass ?? range;
            int end = target.E > target.S && target.Story.Chars[target.E - 1].IsEnd ? target.E - 1 : target.E;
            var control = new ContentControl(new RangeClass(target.Story, target.S, end));
            target.Story.Controls.Add(control);
            return control;
        }

        public IEnumerator GetEnumerator()
        {
            return range.Story.Controls.Where(c => c.Span.S >= range.S && c.Span.E <= range.E).OrderBy(c => c.Span.S).ToList().GetEnumerator();
        }
    }

    /// <summary>A content control; an empty one shows its placeholder text as Word does.</summary>
    public class ContentControl
    {
        internal readonly RangeClass Span;
        internal string PlaceholderText = "Klicken oder tippen Sie hier, um Text einzugeben.";

        internal ContentControl(RangeClass span)
        {
            Span = span;
        }

        public Range Range => new RangeClass(Span.Story, Span.S, Span.E) { Owner = this };

        public string Title { get; set; } = "";

        public bool Temporary { get; set; }

        public bool LockContentControl { get; set; }

        public bool LockContents { get; set; }

        /// <summary>
        /// BuildingBlock and Range are ignored here; Word takes the placeholder from the building
        /// block or range when one is given.
        /// </summary>
        public void SetPlaceholderText(BuildingBlock BuildingBlock = null, Range Range = null, string Text = "")
        {
            PlaceholderText = Text;
        }
    }

    /// <summary>The inline shapes in a range (each one an object character in the text).</summary>
    public class InlineShapes : IEnumerable
    {
        private readonly RangeClass range;

        internal InlineShapes(RangeClass range)
        {
            this.range = range;
        }

        /// <summary>Puts a picture in place of the given range (else at this range's start): linked when LinkToFile.</summary>
        public InlineShape AddPicture(string FileName, object LinkToFile = null, object SaveWithDocument = null, object Range = null)
        {
            // The file is never opened or checked here, and SaveWithDocument is ignored; Word
            // reads the picture and fails when the file is missing.
            var target = Range as RangeClass ?? new RangeClass(range.Story, range.S, range.S);
            bool link = LinkToFile is bool b && b;
            var shape = new InlineShape(link ? WdInlineShapeType.wdInlineShapeLinkedPicture : WdInlineShapeType.wdInlineShapePicture, link ? FileName : null);
            target.Story.Replace(target.S, target.E, new List<Ch> { new Ch { C = '\u0001', Obj = shape } });
            return shape;
        }

        public IEnumerator GetEnumerator()
        {
            return range.Chars.Select(c => c.Obj).OfType<InlineShape>().ToList().GetEnumerator();
        }
    }

    public class InlineShape
    {
        internal InlineShape(WdInlineShapeType type, string source)
        {
            Type = type;
            if (source != null) LinkFormat = new LinkFormat(source, BreakLink);
        }

        public WdInlineShapeType Type { get; private set; }

        public LinkFormat LinkFormat { get; private set; }

        public string AlternativeText { get; set; } = "";

        /// <summary>Height and width in percent of the picture's own size.</summary>
        public float ScaleHeight { get; set; } = 100;

        public float ScaleWidth { get; set; } = 100;

        public Range Range
        {
            get
            {
                var story = Story;
                int i = story.Chars.FindIndex(c => c.Obj == this);
                return new RangeClass(story, i, i + 1);
            }
        }

        internal Story Story;

        internal InlineShape Clone()
        {
            return (InlineShape)MemberwiseClone();
        }

        private void BreakLink()
        {
            LinkFormat = null;
            if (Type == WdInlineShapeType.wdInlineShapeLinkedPicture) Type = WdInlineShapeType.wdInlineShapePicture;
            if (Type == WdInlineShapeType.wdInlineShapeLinkedOLEObject) Type = WdInlineShapeType.wdInlineShapeEmbeddedOLEObject;
        }
    }

    public class Shapes : IEnumerable
    {
        private readonly List<Shape> shapes;

        internal Shapes(List<Shape> shapes)
        {
            this.shapes = shapes;
        }

        public IEnumerator GetEnumerator()
        {
            return shapes.ToList().GetEnumerator();
        }
    }

    /// <summary>A floating shape.</summary>
    public class Shape
    {
        internal Shape(MsoShapeType type, string source)
        {
            Type = type;
            if (source != null) LinkFormat = new LinkFormat(source, BreakLink);
        }

        public MsoShapeType Type { get; private set; }

        public LinkFormat LinkFormat { get; private set; }

        private void BreakLink()
        {
            LinkFormat = null;
            if (Type == MsoShapeType.msoLinkedPicture) Type = MsoShapeType.msoPicture;
            if (Type == MsoShapeType.msoLinkedOLEObject) Type = MsoShapeType.msoEmbeddedOLEObject;
        }
    }

    /// <summary>A shape's link to its file; BreakLink embeds the shape.</summary>
    public class LinkFormat
    {
        private readonly Action breakLink;

        internal LinkFormat(string source, Action breakLink)
        {
            SourceFullName = source;
            this.breakLink = breakLink;
        }

        public string SourceFullName { get; set; }

        public string SourceName => SourceFullName.Substring(SourceFullName.LastIndexOfAny(new[] { '\\', '/' }) + 1);

        public void BreakLink()
        {
            breakLink();
        }
    }

    public class Fields
    {
        private readonly List<Field> fields;

        internal Fields(IEnumerable<Field> fields)
        {
            this.fields = fields.ToList();
        }

        public Field this[int Index] => fields[Index - 1];
    }

    /// <summary>A field: its code is a story of its own; the stand-in computes no field results.</summary>
    public class Field
    {
        private readonly Story code;

        internal Field(DocumentClass doc)
        {
            code = new Story(doc);
        }

        public Range Code => new RangeClass(code, 0, code.Chars.Count - 1);

        /// <summary>
        /// Always true here without computing anything; Word recomputes the field's result and
        /// returns false when updating fails.
        /// </summary>
        public bool Update()
        {
            return true;
        }
    }
}
