// Stand-in for Word's file formats: UTF-8 text, one paragraph a line, with {{...}} markings (see README).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    internal static class TextFile
    {
        private static readonly Regex Token = new Regex(@"\{\{(\w+)(?: (.*?))?\}\}(?!\})");

        /// <summary>Reads a file: a line holding only a form feed starts a section; paragraphs with {{Style name}}, {{List number}} and inline shapes ({{Picture}},
        /// {{LinkedPicture file}}, {{Chart}}, {{Chart file}}, {{LinkedOLEObject file}}, ...); and lines for the
        /// document: {{Property name=value}}, {{Table style}}, {{Shape LinkedPicture file}}, {{BuildingBlock type=name}},
        /// {{CustomXMLPart id xml}}, {{EmbedTrueTypeFonts}}.</summary>
        internal static void Load(DocumentClass doc, string path)
        {
            var chars = new List<Ch>();
            // Word parses .docx, .doc and its other formats; this stub reads every file as UTF-8
            // lines in its own marked text, so a file saved by Word is taken as plain text lines.
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line == "\f")
                {
                    if (chars.Count > 0 && chars[chars.Count - 1].C == '\r') chars[chars.Count - 1].C = '\f';
                    else chars.Add(new Ch { C = '\f', ParaStyle = "Standard" });
                    continue;
                }
                var end = new Ch { C = '\r', ParaStyle = "Standard" };
                var paragraph = new List<Ch>();
                int at = 0;
                bool isParagraph = line.Length == 0;
                foreach (Match m in Token.Matches(line))
                {
                    paragraph.AddRange(line.Substring(at, m.Index - at).Select(c => new Ch { C = c }));
                    isParagraph |= m.Index > at;
                    at = m.Index + m.Length;
                    string kind = m.Groups[1].Value, arg = m.Groups[2].Success ? m.Groups[2].Value : null;
                    if (DocumentItem(doc, kind, arg)) continue;
                    isParagraph = true;
                    if (kind == "Style") end.ParaStyle = (doc.StyleList.Find(arg) ?? doc.StyleList.Add(arg)).NameLocal;
                    else if (kind == "List") end.ListString = arg;
                    else paragraph.Add(new Ch { C = '\u0001', Obj = new InlineShape(Parse<WdInlineShapeType>("wdInlineShape" + kind), arg) });
                }
                if (!isParagraph && at == line.Length) continue;
                paragraph.AddRange(line.Substring(at).Select(c => new Ch { C = c }));
                chars.AddRange(paragraph);
                chars.Add(end);
            }
            if (chars.Count == 0 || chars[chars.Count - 1].C == '\f') chars.Add(new Ch { C = '\r', ParaStyle = "Standard" });
            doc.Main.Replace(0, doc.Main.Chars.Count, chars);
            doc.Main.Chars.RemoveAt(doc.Main.Chars.Count - 1);
            doc.Window.Selection.Span.S = doc.Window.Selection.Span.E = 0; // an opened document's cursor is at its start
        }

        private static bool DocumentItem(DocumentClass doc, string kind, string arg)
        {
            string[] pair = (arg ?? "").Split(new[] { '=' }, 2);
            string[] words = (arg ?? "").Split(new[] { ' ' }, 2);
            switch (kind)
            {
                case "Property":
                    doc.Properties.Add(pair[0], false, MsoDocProperties.msoPropertyTypeString, pair[1]);
                    return true;
                case "Table":
                    doc.TableList.Add(new Table(doc, (doc.StyleList.Find(arg) ?? doc.StyleList.Add(arg, WdStyleType.wdStyleTypeTable)).NameLocal));
                    return true;
                case "Shape":
                    doc.ShapeList.Add(new Shape(Parse<MsoShapeType>("mso" + words[0]), words.Length > 1 ? words[1] : null));
                    return true;
                case "BuildingBlock":
                    doc.Blocks.Add(new BuildingBlock(pair[0], pair[1]));
                    return true;
                case "CustomXMLPart":
                    doc.CustomXMLParts.Add(words[0], words[1]);
                    return true;
                case "EmbedTrueTypeFonts":
                    doc.EmbedTrueTypeFonts = true;
                    return true;
            }
            return false;
        }

        /// <summary>Writes the document in the format Load reads; plain: only the text (ExportAsFixedFormat).</summary>
        internal static void Save(DocumentClass doc, string path, bool plain)
        {
            var lines = new List<string>();
            if (!plain)
            {
                lines.AddRange(doc.Properties.Items.Select(p => $"{{{{Property {p.Name}={p.Value}}}}}"));
                lines.AddRange(doc.TableList.Select(t => $"{{{{Table {t.StyleName}}}}}"));
                lines.AddRange(doc.ShapeList.Select(s => $"{{{{Shape {s.Type.ToString().Substring(3)} {s.LinkFormat?.SourceFullName}}}}}".Replace(" }}", "}}")));
                lines.AddRange(doc.CustomXMLParts.Cast<CustomXMLPart>().Select(p => $"{{{{CustomXMLPart {p.Id} {p.XML}}}}}"));
                if (doc.EmbedTrueTypeFonts) lines.Add("{{EmbedTrueTypeFonts}}");
            }
            var line = new StringBuilder();
            foreach (Ch c in doc.Main.Chars)
            {
                if (!c.IsEnd)
                {
                    // In plain output an inline shape is dropped, whereas Word's PDF export draws
                    // the picture or chart.
                    if (c.Obj is InlineShape shape) line.Append(plain ? "" : $"{{{{{shape.Type.ToString().Substring(13)} {shape.LinkFormat?.SourceFullName}}}}}".Replace(" }}", "}}"));
                    else line.Append(c.C);
                    continue;
                }
                if (!plain && c.ListString != null) line.Insert(0, $"{{{{List {c.ListString}}}}}");
                if (!plain && c.ParaStyle != "Standard") line.Insert(0, $"{{{{Style {c.ParaStyle}}}}}");
                lines.Add(line.ToString());
                if (c.C == '\f') lines.Add("\f");
                line.Clear();
            }
            // Word writes the format asked for; this stub always writes these text lines, whatever
            // the path's extension, and plain output is text, not a PDF.
            File.WriteAllLines(path, lines);
        }

        private static T Parse<T>(string name)
        {
            return (T)Enum.Parse(typeof(T), name);
        }
    }
}
