// Stand-in for Word (Microsoft.Office.Interop.Word), written for this project: Range (a live stretch
// of positions in one story), the Selection, Find, and the formatting objects the code reads or sets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    public class Range
    {
        internal readonly Story St;
        internal int S, E;

        internal Range(Story st, int s, int e) { St = st; S = s; E = e; st.Register(this); }

        internal Document Doc { get { return St.Doc; } }

        public Document Document { get { return St.Doc; } }

        public int Start { get { return S; } }

        public int End { get { return E; } }

        /// <summary>Word's text: "\r" per paragraph, "\r\a" at cell and row ends, "\v", "\f", "\t".</summary>
        public string Text
        {
            get { return St.Text(S, E); }
            set { SetText(value ?? ""); }
        }

        void SetText(string t)
        {
            int s = S, e = E, origE = E;
            var L = St.Layout;
            OpenXmlElement cc = null;
            foreach (var sdt in L.Sdts)
            {
                var sp = L.Spans[sdt];
                if (sp.S + 1 == s && sp.E - 1 == e) cc = sdt;
            }
            if (e > s)
            {
                var g = St.SegAt(e - 1);
                if (g != null && g.K == 'M' && t.EndsWith(g.Str)) { t = t.Substring(0, t.Length - g.Str.Length); e--; }
            }
            var tpl = St.FirstRunRPr(s, e);
            int n0 = St.Length;
            St.Delete(s, e, false);
            if (cc != null)
            {
                var pr = Story.SdtPr(cc);
                var show = pr == null ? null : pr.GetFirstChild<W.ShowingPlaceholder>();
                if (show != null) show.Remove();
                if (t.Length == 0) ContentControl.ShowPlaceholder(St, cc, s, false); else St.Insert(s, t, tpl, tpl != null, false);
            }
            else St.Insert(s, t, tpl, tpl != null, false);
            int d = St.Length - n0;
            St.Remap(s, e, e + d);
            S = s; E = origE + d;
        }

        public Find Find { get { return new Find(this); } }

        public Font Font { get { return new Font(this); } }

        public ParagraphFormat ParagraphFormat { get { return new ParagraphFormat(this); } }

        public ListFormat ListFormat { get { return new ListFormat(this); } }

        public ListParagraphs ListParagraphs { get { return new ListParagraphs(this); } }

        public Paragraphs Paragraphs { get { return new Paragraphs(St, St.ParasIn(S, E)); } }

        /// <summary>The outermost tables that intersect the range.</summary>
        public Tables Tables
        {
            get
            {
                var L = St.Layout;
                var list = L.Tables.Where(t =>
                {
                    if (L.TableDepth[t] != 0) return false;
                    var sp = L.Spans[t];
                    return S == E ? sp.S <= S && S < sp.E : sp.S < E && sp.E > S;
                }).Select(t => new Table(St, t)).ToList();
                return new Tables(list);
            }
        }

        /// <summary>The controls wholly inside the range (not the ones around it).</summary>
        public ContentControls ContentControls
        {
            get
            {
                var L = St.Layout;
                return new ContentControls(St, L.Sdts.Where(x =>
                {
                    var sp = L.Spans[x];
                    return sp.S >= S && sp.E <= E && !ContentControl.IsItem(x);
                }).ToList());
            }
        }

        internal ContentControls ContentControlsAll()
        {
            return new ContentControls(St, St.Layout.Sdts.Where(x => !ContentControl.IsItem(x)).ToList());
        }

        public InlineShapes InlineShapes
        {
            get { return new InlineShapes(St.SegsIn(S, E).Where(g => g.K == 'S').Select(g => new InlineShape(St, g.El, g.Pos)).ToList()); }
        }

        /// <summary>Write-only here (as the code uses it): wdRed, wdYellow, wdTurquoise (cyan) or wdAuto (none).</summary>
        public WdColorIndex HighlightColorIndex
        {
            set
            {
                foreach (var run in St.RunsIn(S, E))
                {
                    if (value == WdColorIndex.wdAuto)
                    {
                        if (run.RunProperties != null && run.RunProperties.Highlight != null) run.RunProperties.Highlight = null;
                        continue;
                    }
                    // In this stub, any value other than wdRed, wdYellow or wdAuto ends up as cyan
                    // highlighting. Word applies the highlight colour that matches each
                    // WdColorIndex value.
                    var c = value == WdColorIndex.wdRed ? W.HighlightColorValues.Red : value == WdColorIndex.wdYellow ? W.HighlightColorValues.Yellow : W.HighlightColorValues.Cyan;
                    Story.RPr(run).Highlight = new W.Highlight { Val = c };
                }
            }
        }

        public bool InRange(Range Range) { return Range != null && Range.St == St && S >= Range.S && E <= Range.E; }

        /// <summary>Inserts text after the range; the range grows to include it.</summary>
        public void InsertAfter(string Text)
        {
            int s = S, e = E;
            int k = St.Insert(e, Text, null, false);
            S = s; E = e + k;
        }

        public void InsertParagraphAfter() { InsertAfter("\r"); }

        public void InsertParagraphBefore()
        {
            int s = S, e = E, k;
            var L = St.Layout;
            var table = L.Tables.FirstOrDefault(t => L.Spans[t].S == s);
            if (table != null)
            {
                var np = new W.Paragraph();
                table.InsertBeforeSelf(np);
                St.Touch();
                St.Remap(s, s, s + 1);
                k = 1;
            }
            else k = St.Insert(s, "\r", null, false);
            S = s; E = e + k;
        }

        /// <summary>Missing unit means wdCharacter, missing count means 1.</summary>
        public int MoveEnd(ref object Unit, ref object Count)
        {
            int unit = Unit == null || Unit is System.Reflection.Missing ? (int)WdUnits.wdCharacter : Convert.ToInt32(Unit);
            int count = Count == null || Count is System.Reflection.Missing ? 1 : Convert.ToInt32(Count);
            // MoveEnd in this stub accepts only character units and throws a COMException for any
            // other unit, while Word also moves by words, sentences, paragraphs and other units.
            // Here the new end is clamped between the range start and the story length.
            if (unit != (int)WdUnits.wdCharacter) throw new COMException("Only wdCharacter is supported by MoveEnd here.");
            int e = Math.Max(S, Math.Min(St.Length, E + count));
            int moved = e - E; E = e;
            return moved;
        }

        public void Collapse(ref object Direction)
        {
            bool end = Direction != null && !(Direction is System.Reflection.Missing) && Convert.ToInt32(Direction) == (int)WdCollapseDirection.wdCollapseEnd;
            if (end) S = E; else E = S;
        }

        public void Select() { Doc.Sel = new Range(St, S, E); }

        /// <summary>The style of the first paragraph in the range (a Style, read via dynamic).</summary>
        public dynamic get_Style()
        {
            var ps = St.ParasIn(S, E);
            return ps.Count == 0 ? Doc.DefaultParagraphStyle : Style.OfParagraph(Doc, ps[0]);
        }

        /// <summary>Applies the style named by NameLocal (throws if the document has none such).</summary>
        public void set_Style(ref object prop)
        {
            var st = Doc.StyleByName(prop);
            Style.Apply(St, S, E, st);
        }
    }

    public class Selection
    {
        readonly Document doc;
        internal Selection(Document doc) { this.doc = doc; }

        /// <summary>An independent (live) copy of the selected range.</summary>
        public Range Range { get { var r = doc.Sel; return new Range(r.St, r.S, r.E); } }

        /// <summary>The selected text; when collapsed, the character after the caret.</summary>
        public string Text
        {
            get
            {
                var r = doc.Sel;
                if (r.S != r.E) return r.St.Text(r.S, r.E);
                foreach (var g in r.St.SegsIn(r.S, r.St.Length))
                {
                    var t = g.TextOf(0, g.Len);
                    if (t.Length > 0) return g.K == 'T' ? t.Substring(Math.Max(0, r.S - g.Pos), 1) : t;
                }
                return "";
            }
        }

        /// <summary>Puts the selected picture (or else the text) on the WinForms clipboard.</summary>
        public void Copy()
        {
            var r = doc.Sel;
            var shape = r.St.SegsIn(r.S, r.E).FirstOrDefault(g => g.K == 'S');
            if (shape != null)
            {
                var img = InlineShape.ImageOf(r.St, shape.El);
                if (img == null) throw new COMException("The picture could not be copied.");
                System.Windows.Forms.Clipboard.SetDataObject(new PictureData(img), true);
                return;
            }
            var text = r.St.Text(r.S, r.E);
            if (text.Length > 0) System.Windows.Forms.Clipboard.SetText(text);
        }

        /// <summary>Moves the caret to the start of the line (paragraph start or after the last "\v").</summary>
        public int HomeKey(ref object Unit, ref object Extend)
        {
            var r = doc.Sel;
            int unit = Unit == null || Unit is System.Reflection.Missing ? (int)WdUnits.wdLine : Convert.ToInt32(Unit);
            // HomeKey in this stub ignores Extend and always collapses the selection to the line
            // start, while Word extends the selection when wdExtend is passed. A line here is the
            // stretch after the paragraph start or the last "\v", not the laid-out line on the
            // page.
            if (unit != (int)WdUnits.wdLine) throw new COMException("Only wdLine is supported by HomeKey here.");
            var ps = r.St.ParasIn(r.S, r.S);
            int start = ps.Count == 0 ? 0 : r.St.ParaSpanOf(ps[0]).S;
            foreach (var g in r.St.SegsIn(start, r.S))
                if (g.K == 'F' && g.Str == "\v" && g.Pos < r.S) start = g.Pos + 1;
            int moved = r.S - start;
            doc.Sel = new Range(r.St, start, start);
            return moved;
        }

        public int Move(ref object Unit, ref object Count)
        {
            var r = doc.Sel;
            int unit = Unit == null || Unit is System.Reflection.Missing ? (int)WdUnits.wdCharacter : Convert.ToInt32(Unit);
            int count = Count == null || Count is System.Reflection.Missing ? 1 : Convert.ToInt32(Count);
            // Move in this stub supports only character units and throws a COMException for
            // others, while Word also moves by words, lines, paragraphs and other units.
            if (unit != (int)WdUnits.wdCharacter) throw new COMException("Only wdCharacter is supported by Move here.");
            int from = count >= 0 ? r.E : r.S;
            int p = Math.Max(0, Math.Min(r.St.Length, from + count));
            doc.Sel = new Range(r.St, p, p);
            return p - from;
        }
    }

    // The picture as clipboard data. Mono's X11 clipboard returns the standard "Bitmap" format as
    // an X bitmap it cannot read back, so the picture is offered under "bitmap" as well; Mono looks
    // formats up without regard to case, so Clipboard.GetImage() then finds it.
    internal sealed class PictureData : System.Windows.Forms.IDataObject
    {
        readonly System.Drawing.Image img;
        internal PictureData(System.Drawing.Image img) { this.img = img; }
        static bool Is(string f) { return string.Equals(f, System.Windows.Forms.DataFormats.Bitmap, StringComparison.OrdinalIgnoreCase); }
        public object GetData(string format, bool autoConvert) { return Is(format) ? img : null; }
        public object GetData(string format) { return GetData(format, true); }
        public object GetData(Type format) { return format != null && format.IsInstanceOfType(img) ? img : null; }
        public bool GetDataPresent(string format, bool autoConvert) { return Is(format); }
        public bool GetDataPresent(string format) { return Is(format); }
        public bool GetDataPresent(Type format) { return format != null && format.IsInstanceOfType(img); }
        public string[] GetFormats(bool autoConvert) { return new[] { System.Windows.Forms.DataFormats.Bitmap, "bitmap" }; }
        public string[] GetFormats() { return GetFormats(true); }
        public void SetData(string format, bool autoConvert, object data) { throw new NotSupportedException(); }
        public void SetData(string format, object data) { throw new NotSupportedException(); }
        public void SetData(Type format, object data) { throw new NotSupportedException(); }
        public void SetData(object data) { throw new NotSupportedException(); }
    }

    public class Find
    {
        readonly Range range;
        internal Find(Range range) { this.range = range; }

        static string Caret(object o)
        {
            if (o == null || o is System.Reflection.Missing) return null;
            return o.ToString().Replace("^^", "\u0001").Replace("^p", "\r").Replace("^t", "\t").Replace("^l", "\v").Replace("^m", "\f").Replace("\u0001", "^");
        }

        static bool Flag(object o) { return o is bool && (bool)o; }

        /// <summary>Finds FindText (literally) in the range; with wdReplaceAll replaces every match.</summary>
        public bool Execute(ref object FindText, object MatchCase, object MatchWholeWord, object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, object Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl)
        {
            string find = Caret(FindText);
            if (string.IsNullOrEmpty(find)) return false;
            string repl = Caret(ReplaceWith);
            var st = range.St;
            var sb = new StringBuilder(); var pos = new List<int>();
            foreach (var g in st.SegsIn(range.S, range.E))
            {
                int from = Math.Max(range.S, g.Pos) - g.Pos, to = Math.Min(range.E, g.Pos + g.Len) - g.Pos;
                if (g.K == 'T') { for (int i = from; i < to; i++) { sb.Append(((W.Text)g.El).Text[i]); pos.Add(g.Pos + i); } }
                else foreach (char c in g.TextOf(from, to)) { sb.Append(c); pos.Add(g.Pos); }
            }
            string text = sb.ToString();
            var cmp = Flag(MatchCase) ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            var hits = new List<int>();
            for (int i = text.IndexOf(find, cmp); i >= 0; i = i + find.Length <= text.Length ? text.IndexOf(find, i + find.Length, cmp) : -1)
            {
                if (Flag(MatchWholeWord) && ((i > 0 && char.IsLetterOrDigit(text[i - 1]) && char.IsLetterOrDigit(find[0]))
                    || (i + find.Length < text.Length && char.IsLetterOrDigit(text[i + find.Length]) && char.IsLetterOrDigit(find[find.Length - 1])))) continue;
                hits.Add(i);
            }
            if (hits.Count == 0) return false;
            // In this stub, MatchWildcards, MatchSoundsLike, MatchAllWordForms, Forward, Wrap and
            // Format are ignored. Text is replaced only with wdReplaceAll: wdReplaceOne just
            // selects the first match, while Word replaces that match.
            bool all = Replace is WdReplace && (WdReplace)Replace == WdReplace.wdReplaceAll;
            if (repl == null || !all)
            {
                range.S = pos[hits[0]]; range.E = pos[hits[0] + find.Length - 1] + 1;
                return true;
            }
            for (int h = hits.Count - 1; h >= 0; h--)
            {
                int ps = pos[hits[h]], pe = pos[hits[h] + find.Length - 1] + 1;
                var tpl = st.FirstRunRPr(ps, pe);
                st.Replace(ps, pe, repl, tpl, tpl != null);
            }
            return true;
        }
    }

    public class Font
    {
        readonly Range range;
        internal Font(Range range) { this.range = range; }

        public string Name
        {
            set
            {
                foreach (var run in range.St.RunsIn(range.S, range.E))
                    Story.RPr(run).RunFonts = new W.RunFonts { Ascii = value, HighAnsi = value, ComplexScript = value, EastAsia = value };
            }
        }

        public float Size
        {
            set
            {
                string half = ((int)Math.Round(value * 2)).ToString();
                foreach (var run in range.St.RunsIn(range.S, range.E))
                {
                    var rpr = Story.RPr(run);
                    rpr.FontSize = new W.FontSize { Val = half };
                    rpr.FontSizeComplexScript = new W.FontSizeComplexScript { Val = half };
                }
            }
        }

        /// <summary>As Word: -1 if every character of the range is bold, 0 if none is, 9999999
        /// (wdUndefined) if some are. A run's own w:b counts, else its character style's, else its
        /// paragraph style's (each with the styles it is based on). Paragraph marks are not counted.</summary>
        public int Bold { get { return Flag<W.Bold>(); } }

        /// <summary>As Bold, for w:i.</summary>
        public int Italic { get { return Flag<W.Italic>(); } }

        int Flag<T>() where T : W.OnOffType
        {
            int on = 0, off = 0;
            foreach (var g in range.St.SegsIn(range.S, range.E))
            {
                var run = g.K == 'T' || g.K == 'F' || g.K == 'S' ? g.El.Parent as W.Run : null;
                if (run == null) continue;
                var rpr = run.RunProperties;
                T t = rpr == null ? null : rpr.GetFirstChild<T>();
                if (t == null && rpr != null && rpr.RunStyle != null) t = StyleFlag<T>(range.Doc.StyleById(rpr.RunStyle.Val));
                var p = run.Ancestors<W.Paragraph>().FirstOrDefault();
                if (t == null && p != null) t = StyleFlag<T>(Style.OfParagraph(range.Doc, p));
                if (t != null && (t.Val == null || t.Val.Value)) on++; else off++;
            }
            return on > 0 && off > 0 ? 9999999 : on > 0 ? -1 : 0;
        }

        T StyleFlag<T>(Style st) where T : W.OnOffType
        {
            for (int d = 0; st != null && st.El != null && d < 20; d++)
            {
                var t = st.El.StyleRunProperties == null ? null : st.El.StyleRunProperties.GetFirstChild<T>();
                if (t != null) return t;
                st = st.El.BasedOn == null ? null : range.Doc.StyleById(st.El.BasedOn.Val);
            }
            return null;
        }
    }

    public class ParagraphFormat
    {
        readonly Range range;
        internal ParagraphFormat(Range range) { this.range = range; }

        public WdParagraphAlignment Alignment
        {
            set
            {
                foreach (var p in range.St.ParasIn(range.S, range.E).OfType<W.Paragraph>())
                {
                    var ppr = p.ParagraphProperties ?? p.PrependChild(new W.ParagraphProperties());
                    // This stub ignores the value passed and always writes left justification,
                    // while Word applies the alignment it is given.
                    ppr.Justification = new W.Justification { Val = W.JustificationValues.Left };
                }
            }
        }
    }

    public class ListFormat
    {
        readonly Range range;
        internal ListFormat(Range range) { this.range = range; }

        OpenXmlElement FirstPara { get { var ps = range.St.ParasIn(range.S, range.E); return ps.Count == 0 ? null : ps[0]; } }

        /// <summary>ilvl + 1 of the first paragraph; setting writes a direct ilvl on every paragraph.</summary>
        public int ListLevelNumber
        {
            get { int n, l; return range.Doc.ListOf(FirstPara, out n, out l) ? l + 1 : 1; }
            set
            {
                foreach (var p in range.St.ParasIn(range.S, range.E).OfType<W.Paragraph>())
                {
                    var ppr = p.ParagraphProperties ?? p.PrependChild(new W.ParagraphProperties());
                    var np = ppr.NumberingProperties;
                    if (np == null) { np = new W.NumberingProperties(); ppr.NumberingProperties = np; }
                    np.NumberingLevelReference = new W.NumberingLevelReference { Val = Math.Max(0, value - 1) };
                }
            }
        }

        public WdListType ListType
        {
            get { int n, l; return range.Doc.ListOf(FirstPara, out n, out l) ? range.Doc.ListTypeOf(n, l) : WdListType.wdListNoNumbering; }
        }
    }

    public class ListParagraphs
    {
        readonly Range range;
        internal ListParagraphs(Range range) { this.range = range; }

        /// <summary>How many paragraphs of the range are numbered (directly or by their style).</summary>
        public int Count { get { int n, l; return range.St.ParasIn(range.S, range.E).Count(p => range.Doc.ListOf(p, out n, out l)); } }
    }
}
