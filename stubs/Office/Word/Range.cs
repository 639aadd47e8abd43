// Stand-in for Word's text: stories of characters with their formatting, live ranges over them, Find and Replace.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>One character: '\r' ends a paragraph, '\f' a section, '\u0001' holds an inline shape (Obj).
    /// A paragraph's style and list number sit on its end character, as Word keeps them in the paragraph mark.</summary>
    internal class Ch
    {
        public char C;
        public string CharStyle, ParaStyle, ListString, FontName;
        public bool Bold;
        public object Obj;

        public bool IsEnd => C == '\r' || C == '\f';

        public Ch Clone()
        {
            var ch = (Ch)MemberwiseClone();
            if (Obj is InlineShape shape) ch.Obj = shape.Clone();
            return ch;
        }
    }

    /// <summary>A story (the main text, a header, a footer): its characters, its content controls and the live ranges.</summary>
    internal class Story
    {
        public readonly DocumentClass Doc;
        public readonly List<Ch> Chars = new List<Ch>();
        public readonly List<ContentControl> Controls = new List<ContentControl>();
        private readonly List<WeakReference<RangeClass>> live = new List<WeakReference<RangeClass>>();

        public Story(DocumentClass doc)
        {
            Doc = doc;
            Chars.Add(new Ch { C = '\r', ParaStyle = "Standard" });
        }

        public void Track(RangeClass range)
        {
            live.Add(new WeakReference<RangeClass>(range));
        }

        public string Text(int start, int end)
        {
            return new string(Chars.Skip(start).Take(end - start).Select(c => c.C).ToArray());
        }

        /// <summary>Characters from text; a new paragraph end takes the style of the paragraph it is typed into.</summary>
        public List<Ch> Make(string text, int at)
        {
            string style = Chars.Skip(Math.Min(at, Chars.Count - 1)).First(c => c.IsEnd).ParaStyle;
            return text.Replace("\r\n", "\r").Replace('\n', '\r')
                .Select(c => new Ch { C = c, ParaStyle = c == '\r' ? style : null }).ToList();
        }

        /// <summary>Replaces [start, end) with chars; the story's last paragraph mark stays. Live ranges move with
        /// the edit as Word's do; the editors then cover the new characters.</summary>
        public void Replace(int start, int end, IList<Ch> chars, params RangeClass[] editors)
        {
            start = Math.Min(start, Chars.Count - 1);
            end = Math.Max(start, Math.Min(end, Chars.Count - 1));
            int removed = end - start, n = chars.Count;
            Chars.RemoveRange(start, removed);
            Chars.InsertRange(start, chars);
            foreach (var c in chars) if (c.Obj is InlineShape shape) shape.Story = this;
            live.RemoveAll(w => !w.TryGetTarget(out _));
            foreach (var w in live)
            {
                if (!w.TryGetTarget(out var r)) continue;
                int s = r.S < start ? r.S : r.S >= end ? r.S - removed + n : start + n;
                int e = r.E <= start ? r.E : r.E >= end ? r.E - removed + n : start + n;
                r.S = s;
                r.E = Math.Max(s, e);
            }
            foreach (var r in editors)
            {
                r.S = start;
                r.E = start + n;
            }
        }

        /// <summary>The paragraphs [start, end incl. its mark) that overlap [s, e), or hold s when the range is empty.</summary>
        public IEnumerable<Tuple<int, int>> Paragraphs(int s, int e)
        {
            int ps = 0;
            for (int i = 0; i < Chars.Count; i++)
            {
                if (!Chars[i].IsEnd) continue;
                if (ps < Math.Max(e, s + 1) && i + 1 > s) yield return Tuple.Create(ps, i + 1);
                ps = i + 1;
            }
        }

        public Ch EndOf(int position)
        {
            return Chars.Skip(Math.Min(position, Chars.Count - 1)).First(c => c.IsEnd);
        }
    }

    [ComImport, Guid("5d77e16b-e032-4ba3-8877-71d2b1c80392")]
    public interface Range
    {
        string Text { get; set; }
        dynamic Style { get; }
        void set_Style(ref object prop);
        Font Font { get; }
        Find Find { get; }
        Paragraphs Paragraphs { get; }
        ContentControls ContentControls { get; }
        InlineShapes InlineShapes { get; }
        Fields Fields { get; }
        ListFormat ListFormat { get; }
        void Copy();
        void Paste();
        int Delete([Optional] ref object Unit, [Optional] ref object Count);
        void Select();
        void InsertAfter(string Text);
        void Collapse([Optional] ref object Direction);
    }

    public class RangeClass : Range
    {
        internal readonly Story Story;
        internal int S, E;
        internal ContentControl Owner;

        internal RangeClass(Story story, int start, int end)
        {
            Story = story;
            S = start;
            E = end;
            story.Track(this);
        }

        internal IEnumerable<Ch> Chars => Story.Chars.Skip(S).Take(E - S);

        public string Text
        {
            get
            {
                if (Owner != null && S == E && Owner.PlaceholderText != null) return Owner.PlaceholderText;
                return Story.Text(S, E);
            }
            set
            {
                var editors = Owner == null ? new[] { this } : new[] { this, Owner.Span };
                Story.Replace(S, E, Story.Make(value ?? "", S), editors);
            }
        }

        /// <summary>The character style that all of the range has, else its first paragraph's style; set: a style or its
        /// name. Public with a setter for late binding (cc.Range.Style = name), as COM's property is.</summary>
        public dynamic Style
        {
            get
            {
                var names = Chars.Select(c => c.CharStyle).Distinct().ToList();
                string name = names.Count == 1 && names[0] != null ? names[0] : Story.EndOf(S).ParaStyle;
                return Story.Doc.StyleList.Find(name);
            }
            set
            {
                Style style = Story.Doc.StyleList.Resolve(value);
                if (style.Type == WdStyleType.wdStyleTypeCharacter)
                {
                    foreach (var c in Chars) c.CharStyle = style.NameLocal;
                }
                else if (style.Type == WdStyleType.wdStyleTypeParagraph)
                {
                    foreach (var p in Story.Paragraphs(S, E)) Story.Chars[p.Item2 - 1].ParaStyle = style.NameLocal;
                }
            }
        }

        void Range.set_Style(ref object prop)
        {
            Style = prop;
        }

        public Font Font => new Font(this);

        public Find Find => new FindClass(this);

        public Paragraphs Paragraphs => new Paragraphs(Story.Paragraphs(S, E).Select(p => new Paragraph(Story, p.Item1, p.Item2)));

        public ContentControls ContentControls => new ContentControlsClass(this);

        public InlineShapes InlineShapes => new InlineShapes(this);

        public Fields Fields => new Fields(Chars.Select(c => c.Obj).OfType<Field>());

        public ListFormat ListFormat => new ListFormat(this);

        public void Copy()
        {
            Story.Doc.App.Clipboard = Chars.Select(c => c.Clone()).ToList();
        }

        public void Paste()
        {
            Story.Replace(S, E, Story.Doc.App.Clipboard.Select(c => c.Clone()).ToList(), this);
        }

        /// <summary>Deletes the range; the story's last paragraph mark stays, and deleting the empty last paragraph
        /// takes the mark before it (the last paragraph keeps that paragraph's formatting).</summary>
        public int Delete(ref object Unit, ref object Count)
        {
            int last = Story.Chars.Count - 1;
            if (S >= last && S > 0 && Story.Chars[S - 1].IsEnd)
            {
                Ch mark = Story.Chars[S - 1];
                Story.Chars[last].ParaStyle = mark.ParaStyle;
                Story.Chars[last].ListString = mark.ListString;
                Story.Replace(S - 1, S, new List<Ch>(), this);
                return 1;
            }
            int n = Math.Min(E, last) - S;
            Story.Replace(S, E, new List<Ch>(), this);
            return n;
        }

        public void Select()
        {
            if (Story != Story.Doc.Main) return;
            var selection = Story.Doc.Window.Selection;
            selection.Span.S = S;
            selection.Span.E = E;
            Story.Doc.App?.RaiseSelectionChange(selection);
        }

        public void InsertAfter(string Text)
        {
            int start = S, end = Math.Min(E, Story.Chars.Count - 1);
            var chars = Story.Make(Text, end);
            Story.Replace(end, end, chars);
            S = start;
            E = end + chars.Count;
        }

        public void Collapse(ref object Direction)
        {
            if (Direction is WdCollapseDirection d && d == WdCollapseDirection.wdCollapseEnd) S = E;
            else E = S;
        }
    }

    /// <summary>Document.Characters: the first character.</summary>
    public class Characters
    {
        private readonly Story story;

        internal Characters(Story story)
        {
            this.story = story;
        }

        public Range First => new RangeClass(story, 0, 1);
    }

    /// <summary>The list numbering of a range's paragraphs ("" when they have none).</summary>
    public class ListFormat
    {
        private readonly RangeClass range;

        internal ListFormat(RangeClass range)
        {
            this.range = range;
        }

        public string ListString => range.Story.EndOf(range.S).ListString ?? "";

        public void RemoveNumbers()
        {
            foreach (var p in range.Story.Paragraphs(range.S, range.E)) range.Story.Chars[p.Item2 - 1].ListString = null;
        }
    }

    [ComImport, Guid("97132ac3-9c9e-4d94-a350-d17a9e856b1c")]
    public interface Find
    {
        string Text { get; set; }
        Replacement Replacement { get; }
        void ClearFormatting();
        void set_Style(ref object Style);
        bool Execute([Optional] ref object Replace);
    }

    /// <summary>Find in a range: Text is literal but for ^? (any one character); with a style set, only text in that
    /// style matches (an empty Text then finds the first character in it). Without Replace a hit becomes the range;
    /// with Replace the replacement's style goes onto the found text.</summary>
    public class FindClass : Find
    {
        private readonly RangeClass range;
        private object style;

        internal FindClass(RangeClass range)
        {
            this.range = range;
        }

        public string Text { get; set; } = "";

        public Replacement Replacement { get; } = new ReplacementClass();

        public void ClearFormatting()
        {
            style = null;
        }

        public void set_Style(ref object Style)
        {
            style = Style;
        }

        public bool Execute(ref object Replace)
        {
            var story = range.Story;
            Style wanted = style == null ? null : story.Doc.StyleList.Resolve(style);
            var hits = new List<Tuple<int, int>>();
            if (Text == "")
            {
                for (int i = range.S; i < range.E; i++)
                    if (wanted != null && HasStyle(story, i, wanted)) { hits.Add(Tuple.Create(i, i + 1)); break; }
            }
            else
            {
                var pattern = new Regex(Regex.Escape(Text).Replace(@"\^\?", "."), RegexOptions.Singleline);
                foreach (Match m in pattern.Matches(story.Text(range.S, range.E)))
                {
                    int s = range.S + m.Index, e = s + m.Length;
                    if (wanted == null || Enumerable.Range(s, e - s).All(i => HasStyle(story, i, wanted))) hits.Add(Tuple.Create(s, e));
                }
            }
            if (hits.Count == 0) return false;
            var replace = Replace is WdReplace r ? r : WdReplace.wdReplaceNone;
            if (replace == WdReplace.wdReplaceNone)
            {
                range.S = hits[0].Item1;
                range.E = hits[0].Item2;
                return true;
            }
            object replacementStyle = ((ReplacementClass)Replacement).StyleValue;
            foreach (var hit in replace == WdReplace.wdReplaceAll ? hits : hits.Take(1))
            {
                if (replacementStyle != null) new RangeClass(story, hit.Item1, hit.Item2).Style = replacementStyle;
            }
            return true;
        }

        private static bool HasStyle(Story story, int i, Style style)
        {
            string name = style.Type == WdStyleType.wdStyleTypeCharacter ? story.Chars[i].CharStyle : story.EndOf(i).ParaStyle;
            return name == style.NameLocal;
        }
    }

    [ComImport, Guid("2aac1f4e-8906-4db4-8ff3-082ca559ca09")]
    public interface Replacement
    {
        void ClearFormatting();
        void set_Style(ref object Style);
    }

    public class ReplacementClass : Replacement
    {
        internal object StyleValue;

        public void ClearFormatting()
        {
            StyleValue = null;
        }

        public void set_Style(ref object Style)
        {
            StyleValue = Style;
        }
    }
}
