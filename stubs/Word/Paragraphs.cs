// Stand-in for Word (Microsoft.Office.Interop.Word), written for this project: paragraphs (w:p, and
// each table row end as Word yields it), styles by their UI name, story ranges, and tables.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    public class Paragraph
    {
        internal readonly Story St;
        internal readonly OpenXmlElement El;
        internal Paragraph(Story st, OpenXmlElement el) { St = st; El = el; }

        public Range Range { get { var sp = St.ParaSpanOf(El); return new Range(St, sp.S, sp.E); } }

        public Paragraph Next() { return Next(1); }

        /// <summary>The paragraph Count places further on in the story, or null past its end.</summary>
        public Paragraph Next(int Count) { return At(Count); }

        public Paragraph Previous() { return Previous(1); }

        public Paragraph Previous(int Count) { return At(-Count); }

        Paragraph At(int delta)
        {
            var L = St.Layout;
            int i;
            if (!L.ParaIndex.TryGetValue(El, out i)) throw new System.Runtime.InteropServices.COMException("The object has been deleted.");
            i += delta;
            return i >= 0 && i < L.Paras.Count ? new Paragraph(St, L.Paras[i]) : null;
        }

        /// <summary>The paragraph's Style (read via dynamic or cast to Style).</summary>
        public dynamic get_Style() { return Style.OfParagraph(St.Doc, El); }

        public void set_Style(ref object prop)
        {
            var st = St.Doc.StyleByName(prop);
            var sp = St.ParaSpanOf(El);
            Style.Apply(St, sp.S, sp.E, st);
        }
    }

    /// <summary>
    /// This offers only the 1-based indexer and enumeration; Word's Paragraphs also has Count,
    /// First and Last.
    /// </summary>
    public class Paragraphs : IEnumerable<Paragraph>
    {
        readonly List<Paragraph> list;
        internal Paragraphs(Story st, List<OpenXmlElement> els) { list = els.Select(e => new Paragraph(st, e)).ToList(); }
        /// <summary>
        /// A bad Index throws the list's ArgumentOutOfRangeException here, while Word raises a
        /// COMException saying the requested member of the collection does not exist, as Tables,
        /// Rows and Cells in this stub do.
        /// </summary>
        public Paragraph this[int Index] { get { return list[Index - 1]; } }
        public IEnumerator<Paragraph> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Style
    {
        internal readonly Document Doc;
        internal readonly W.Style El;
        internal Style(Document doc, W.Style el) { Doc = doc; El = el; }

        internal string Id { get { return El == null || El.StyleId == null ? null : El.StyleId.Value; } }

        internal bool IsCharacter { get { return El != null && El.Type != null && El.Type.Value == W.StyleValues.Character; } }

        /// <summary>w:name for custom styles, Word's UI name for built-in ones ("Heading 1").</summary>
        public string NameLocal { get { return El == null ? "Normal" : UiName(El); } }

        /// <summary>
        /// This is write-only here; Word's Style.Hidden can also be read.
        /// </summary>
        public bool Hidden
        {
            set { if (El != null) El.SemiHidden = value ? new W.SemiHidden() : null; }
        }

        internal static string RawName(W.Style s) { return s.StyleName == null || s.StyleName.Val == null ? (s.StyleId == null ? "" : s.StyleId.Value) : s.StyleName.Val.Value; }

        static readonly Dictionary<string, string> special = new Dictionary<string, string> {
            { "annotation text", "Comment Text" }, { "annotation reference", "Comment Reference" }, { "annotation subject", "Comment Subject" },
            { "toa heading", "TOA Heading" }, { "macro", "Macro Text" }, { "table of figures", "Table of Figures" },
            { "table of authorities", "Table of Authorities" }, { "envelope address", "Envelope Address" }, { "envelope return", "Envelope Return" } };

        internal static string UiName(W.Style s)
        {
            string n = RawName(s);
            if ((s.CustomStyle != null && s.CustomStyle.Value) || n.Length == 0 || !char.IsLower(n[0])) return n;
            string sp;
            if (special.TryGetValue(n, out sp)) return sp;
            if (n.StartsWith("toc ")) return "TOC " + n.Substring(4);
            return string.Join(" ", n.Split(' ').Select(w => w.Length == 0 ? w : char.ToUpperInvariant(w[0]) + w.Substring(1)));
        }

        internal bool HasNumbering
        {
            get
            {
                var st = this;
                for (int d = 0; st != null && st.El != null && d < 20; d++)
                {
                    var np = st.El.StyleParagraphProperties == null ? null : st.El.StyleParagraphProperties.NumberingProperties;
                    if (np != null && np.NumberingId != null) return np.NumberingId.Val != null && np.NumberingId.Val.Value > 0;
                    st = st.El.BasedOn == null ? null : Doc.StyleById(st.El.BasedOn.Val);
                }
                return false;
            }
        }

        internal static Style OfParagraph(Document doc, OpenXmlElement p)
        {
            var para = p as W.Paragraph;
            var id = para == null || para.ParagraphProperties == null || para.ParagraphProperties.ParagraphStyleId == null ? null : para.ParagraphProperties.ParagraphStyleId.Val.Value;
            return doc.StyleById(id) ?? doc.DefaultParagraphStyle;
        }

        // A paragraph style goes on every paragraph the stretch touches, a character style on its runs.
        internal static void Apply(Story st, int s, int e, Style style)
        {
            if (style.IsCharacter)
            {
                foreach (var run in st.RunsIn(s, e)) Story.RPr(run).RunStyle = new W.RunStyle { Val = style.Id };
                return;
            }
            bool list = style.HasNumbering;
            foreach (var p in st.ParasIn(s, e).OfType<W.Paragraph>())
            {
                var ppr = p.ParagraphProperties ?? p.PrependChild(new W.ParagraphProperties());
                ppr.ParagraphStyleId = style.Id == null ? null : new W.ParagraphStyleId { Val = style.Id };
                if (list && ppr.NumberingProperties != null) ppr.NumberingProperties = null;
            }
        }
    }

    /// <summary>
    /// This has no Count and no indexer by style name or built-in style, both of which Word's
    /// Styles offers.
    /// </summary>
    public class Styles : IEnumerable<Style>
    {
        readonly List<Style> list;
        internal Styles(List<Style> list) { this.list = list; }
        public IEnumerator<Style> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>
    /// This has no Count and no indexer by story type, both of which Word's StoryRanges offers.
    /// </summary>
    public class StoryRanges : IEnumerable<Range>
    {
        readonly List<Range> list;
        internal StoryRanges(List<Range> list) { this.list = list; }
        public IEnumerator<Range> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Table
    {
        internal readonly Story St;
        internal readonly OpenXmlElement El;
        internal Table(Story st, OpenXmlElement el) { St = st; El = el; }

        /// <summary>The rows of this table (not of nested ones), repeating-section rows included.</summary>
        public Rows Rows
        {
            get { return new Rows(El.Descendants<W.TableRow>().Where(r => r.Ancestors<W.Table>().First() == El).Select(r => new Row(St, r)).ToList()); }
        }

        public Cell Cell(int Row, int Column) { return Rows[Row].Cells[Column]; }
    }

    public class Tables : IEnumerable<Table>
    {
        readonly List<Table> list;
        internal Tables(List<Table> list) { this.list = list; }
        public int Count { get { return list.Count; } }
        public Table this[int Index]
        {
            get
            {
                if (Index < 1 || Index > list.Count) throw new System.Runtime.InteropServices.COMException("The requested member of the collection does not exist.");
                return list[Index - 1];
            }
        }
        public IEnumerator<Table> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Row
    {
        internal readonly Story St;
        internal readonly W.TableRow El;
        internal Row(Story st, W.TableRow el) { St = st; El = el; }

        public Cells Cells
        {
            get { return new Cells(El.Descendants<W.TableCell>().Where(c => c.Ancestors<W.TableRow>().First() == El).Select(c => new Cell(St, c)).ToList()); }
        }

        public Range Range { get { var sp = St.SpanOf(El); return new Range(St, sp.S, sp.E); } }
    }

    public class Rows : IEnumerable<Row>
    {
        readonly List<Row> list;
        internal Rows(List<Row> list) { this.list = list; }
        public int Count { get { return list.Count; } }
        public Row this[int Index]
        {
            get
            {
                if (Index < 1 || Index > list.Count) throw new System.Runtime.InteropServices.COMException("The requested member of the collection does not exist.");
                return list[Index - 1];
            }
        }
        public IEnumerator<Row> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Cell
    {
        internal readonly Story St;
        internal readonly W.TableCell El;
        internal Cell(Story st, W.TableCell el) { St = st; El = el; }

        /// <summary>The cell's paragraphs and its end mark (text ends "\r\a").</summary>
        public Range Range { get { var sp = St.SpanOf(El); return new Range(St, sp.S, sp.E); } }
    }

    /// <summary>
    /// Unlike Word's Cells, this has no Count.
    /// </summary>
    public class Cells : IEnumerable<Cell>
    {
        readonly List<Cell> list;
        internal Cells(List<Cell> list) { this.list = list; }
        public Cell this[int Index]
        {
            get
            {
                if (Index < 1 || Index > list.Count) throw new System.Runtime.InteropServices.COMException("The requested member of the collection does not exist.");
                return list[Index - 1];
            }
        }
        public IEnumerator<Cell> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
