// Stand-in for Word (Microsoft.Office.Interop.Word), written for this project: the text model of one
// story (main text, a header or a footer). The OpenXml DOM is the truth. Positions come from walking
// it in document order: each character, tab, break and inline shape is one position, each content
// control start and end is one, each paragraph mark is one (a cell's last mark and each row end read
// "\r\a"). Ranges hold start/end numbers and are shifted on every edit.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    internal sealed class Seg
    {
        public int Pos;
        public char K;              // T text, F fixed char, S inline shape, M paragraph mark, R row end, [ ] control start/end
        public OpenXmlElement El;   // w:t, run child, w:p, w:tr or w:sdt
        public string Str;          // text of F, S, M, R
        public int Len { get { return K == 'T' ? ((W.Text)El).Text.Length : 1; } }
        public string TextOf(int from, int to)
        {
            if (K == 'T') return ((W.Text)El).Text.Substring(from, to - from);
            if (K == '[' || K == ']') return "";
            return Str;
        }
    }

    internal struct Span { public int S, E; public Span(int s, int e) { S = s; E = e; } }

    internal sealed class Layout
    {
        public List<Seg> Segs = new List<Seg>();
        public int Length;
        public List<OpenXmlElement> Paras = new List<OpenXmlElement>();      // w:p, and w:tr for each row end
        public Dictionary<OpenXmlElement, int> ParaIndex = new Dictionary<OpenXmlElement, int>();
        public List<Span> ParaSpans = new List<Span>();
        public Dictionary<OpenXmlElement, Span> Spans = new Dictionary<OpenXmlElement, Span>(); // tbl, tr, tc, sdt
        public List<OpenXmlElement> Sdts = new List<OpenXmlElement>();
        public List<OpenXmlElement> Tables = new List<OpenXmlElement>();
        public Dictionary<OpenXmlElement, int> TableDepth = new Dictionary<OpenXmlElement, int>();

        public int SegIndexAt(int pos)
        {
            int lo = 0, hi = Segs.Count - 1;
            while (lo < hi)
            {
                int mid = (lo + hi + 1) / 2;
                if (Segs[mid].Pos <= pos) lo = mid; else hi = mid - 1;
            }
            return lo;
        }
    }

    internal sealed class Point
    {
        public OpenXmlElement Parent, Before; public bool Block;
        public Point(OpenXmlElement parent, OpenXmlElement before, bool block) { Parent = parent; Before = before; Block = block; }
    }

    internal sealed class Story
    {
        internal const string WNs = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        internal const string W15Ns = "http://schemas.microsoft.com/office/word/2012/wordml";
        internal readonly Document Doc;
        internal readonly OpenXmlElement Root;
        internal readonly OpenXmlPart Part;
        Layout layout; int layoutVersion = -1;
        readonly List<WeakReference<Range>> live = new List<WeakReference<Range>>();
        int pruneAt = 256;

        internal Story(Document doc, OpenXmlElement root, OpenXmlPart part) { Doc = doc; Root = root; Part = part; }

        internal Layout Layout
        {
            get
            {
                if (layout == null || layoutVersion != Doc.Version) { layout = new Walker().Run(Root); layoutVersion = Doc.Version; }
                return layout;
            }
        }

        internal int Length { get { return Layout.Length; } }

        internal Range WholeRange() { return new Range(this, 0, Length); }

        // ---------------------------------------------------------------- live ranges
        internal void Register(Range r)
        {
            live.Add(new WeakReference<Range>(r));
            if (live.Count > pruneAt)
            {
                live.RemoveAll(w => { Range x; return !w.TryGetTarget(out x); });
                pruneAt = Math.Max(256, live.Count * 2);
            }
        }

        // The stretch [a,b) of old positions became [a,newB). A pure insertion (a == b) lands inside
        // a range that starts at a (as with bookmarks); a collapsed range at a moves past it.
        internal void Remap(int a, int b, int newB)
        {
            int d = newB - b;
            foreach (var w in live)
            {
                Range r; if (!w.TryGetTarget(out r)) continue;
                int s = r.S, e = r.E;
                if (a == b)
                {
                    bool collapsed = s == e;
                    if (s > a || (s == a && collapsed)) s += d;
                    if (e > a || (e == a && collapsed)) e += d;
                }
                else
                {
                    s = s < a ? s : (s >= b ? s + d : a);
                    e = e < a ? e : (e >= b ? e + d : a);
                }
                r.S = s; r.E = Math.Max(s, e);
            }
        }

        // ---------------------------------------------------------------- reading
        internal string Text(int s, int e)
        {
            var L = Layout;
            if (e <= s || L.Segs.Count == 0) return "";
            var sb = new StringBuilder();
            for (int i = L.SegIndexAt(s); i < L.Segs.Count && L.Segs[i].Pos < e; i++)
            {
                var g = L.Segs[i];
                int from = Math.Max(s, g.Pos) - g.Pos, to = Math.Min(e, g.Pos + g.Len) - g.Pos;
                if (to > from) sb.Append(g.TextOf(from, to));
            }
            return sb.ToString();
        }

        internal IEnumerable<Seg> SegsIn(int s, int e)
        {
            var L = Layout;
            if (e <= s || L.Segs.Count == 0) yield break;
            for (int i = L.SegIndexAt(s); i < L.Segs.Count && L.Segs[i].Pos < e; i++)
                if (L.Segs[i].Pos + L.Segs[i].Len > s) yield return L.Segs[i];
        }

        internal Seg SegAt(int pos)
        {
            var L = Layout;
            if (pos < 0 || pos >= L.Length) return null;
            return L.Segs[L.SegIndexAt(pos)];
        }

        internal Span SpanOf(OpenXmlElement el)
        {
            Span sp;
            if (Layout.Spans.TryGetValue(el, out sp)) return sp;
            int i;
            if (Layout.ParaIndex.TryGetValue(el, out i)) return Layout.ParaSpans[i];
            throw new System.Runtime.InteropServices.COMException("The object has been deleted.");
        }

        internal Span ParaSpanOf(OpenXmlElement p)
        {
            int i;
            if (Layout.ParaIndex.TryGetValue(p, out i)) return Layout.ParaSpans[i];
            throw new System.Runtime.InteropServices.COMException("The object has been deleted.");
        }

        // Paragraphs overlapping [s,e); a collapsed range gives the paragraph it is in.
        internal List<OpenXmlElement> ParasIn(int s, int e)
        {
            var L = Layout; var res = new List<OpenXmlElement>();
            if (L.Paras.Count == 0) return res;
            int lo = 0, hi = L.Paras.Count;
            while (lo < hi) { int mid = (lo + hi) / 2; if (L.ParaSpans[mid].E <= s) lo = mid + 1; else hi = mid; }
            if (lo == L.Paras.Count) lo = L.Paras.Count - 1;
            if (s == e) { res.Add(L.Paras[lo]); return res; }
            for (int i = lo; i < L.Paras.Count && L.ParaSpans[i].S < e; i++) res.Add(L.Paras[i]);
            return res;
        }

        // ---------------------------------------------------------------- structure helpers
        internal static bool IsW(OpenXmlElement el, string local) { return el != null && el.LocalName == local && el.NamespaceUri == WNs; }

        internal static string Attr(OpenXmlElement el, string local)
        {
            if (el == null) return null;
            foreach (var a in el.GetAttributes()) if (a.LocalName == local) return a.Value;
            return null;
        }

        static bool IsBlockContainer(OpenXmlElement el)
        {
            return el is W.Body || el is W.Header || el is W.Footer || el is W.SdtContentBlock || el is W.TableCell || el is W.CustomXmlBlock;
        }

        internal static bool IsInlineSdt(OpenXmlElement sdt) { return !(sdt is W.SdtBlock || sdt is W.SdtRow || sdt is W.SdtCell) && !(sdt.Parent != null && IsBlockContainer(sdt.Parent)); }

        internal static OpenXmlElement SdtContent(OpenXmlElement sdt) { return sdt.ChildElements.FirstOrDefault(c => IsW(c, "sdtContent")); }

        internal static W.SdtProperties SdtPr(OpenXmlElement sdt) { return sdt.GetFirstChild<W.SdtProperties>(); }

        internal void Touch() { Doc.Version++; }

        bool changed;

        OpenXmlElement SplitRunBefore(OpenXmlElement child)
        {
            var run = child.Parent;
            if (!(run is W.Run)) return child;
            if (child.PreviousSibling() == null || child.PreviousSibling() is W.RunProperties) return run;
            var r2 = new W.Run();
            var rpr = run.GetFirstChild<W.RunProperties>();
            if (rpr != null) r2.AppendChild(rpr.CloneNode(true));
            var move = new List<OpenXmlElement>();
            for (var c = child; c != null; c = c.NextSibling()) move.Add(c);
            foreach (var c in move) { c.Remove(); r2.AppendChild(c); }
            run.InsertAfterSelf(r2);
            changed = true;
            return r2;
        }

        // Where new content goes so that it lands just before position pos. Splits runs as needed.
        internal Point Locate(int pos)
        {
            var L = Layout;
            changed = false;
            if (pos >= L.Length) pos = L.Length - 1;
            var g = L.Segs[L.SegIndexAt(pos)];
            Point pt;
            switch (g.K)
            {
                case 'T':
                    {
                        var t = (W.Text)g.El; int off = pos - g.Pos;
                        OpenXmlElement node = t;
                        if (off > 0)
                        {
                            var t2 = new W.Text(t.Text.Substring(off)) { Space = SpaceProcessingModeValues.Preserve };
                            t.Text = t.Text.Substring(0, off); t.Space = SpaceProcessingModeValues.Preserve;
                            t.InsertAfterSelf(t2); node = t2; changed = true;
                        }
                        var before = SplitRunBefore(node);
                        pt = new Point(before.Parent, before, false);
                        break;
                    }
                case 'F':
                case 'S':
                    {
                        var before = SplitRunBefore(g.El);
                        pt = new Point(before.Parent, before, false);
                        break;
                    }
                case 'M':
                    pt = new Point(g.El, null, false);
                    break;
                case '[':
                    if (g.El is W.SdtRow || g.El is W.SdtCell) throw new System.Runtime.InteropServices.COMException("This is not a valid action for the end of a row.");
                    pt = new Point(g.El.Parent, g.El, !IsInlineSdt(g.El));
                    break;
                case ']':
                    if (g.El is W.SdtRow || g.El is W.SdtCell) throw new System.Runtime.InteropServices.COMException("This is not a valid action for the end of a row.");
                    pt = new Point(SdtContent(g.El), null, !IsInlineSdt(g.El));
                    break;
                default:
                    throw new System.Runtime.InteropServices.COMException("This is not a valid action for the end of a row.");
            }
            if (changed) Touch();
            return pt;
        }

        internal static void InsertAt(Point pt, OpenXmlElement el)
        {
            if (pt.Before != null) pt.Before.InsertBeforeSelf(el); else pt.Parent.AppendChild(el);
        }

        static W.RunProperties CleanRPr(W.RunProperties rpr, Document doc)
        {
            if (rpr == null) return null;
            rpr = (W.RunProperties)rpr.CloneNode(true);
            var rs = rpr.GetFirstChild<W.RunStyle>();
            if (rs != null && rs.Val != null && doc.IsPlaceholderStyle(rs.Val.Value)) rs.Remove();
            return rpr.HasChildren ? rpr : null;
        }

        internal W.RunProperties TemplateAt(Point pt)
        {
            OpenXmlElement prev = pt.Before != null ? pt.Before.PreviousSibling() : pt.Parent.LastChild;
            if (prev is W.Run) return CleanRPr(prev.GetFirstChild<W.RunProperties>(), Doc);
            if (pt.Before is W.Run) return CleanRPr(pt.Before.GetFirstChild<W.RunProperties>(), Doc);
            if (pt.Parent is W.SdtContentRun)
            {
                var pr = SdtPr(pt.Parent.Parent);
                var rpr = pr == null ? null : pr.GetFirstChild<W.RunProperties>();
                if (rpr != null) return CleanRPr(rpr, Doc);
            }
            return null;
        }

        internal W.RunProperties FirstRunRPr(int s, int e)
        {
            foreach (var g in SegsIn(s, e))
            {
                if (g.K == 'T' || g.K == 'F' || g.K == 'S')
                {
                    var run = g.El.Parent as W.Run;
                    return run == null ? null : CleanRPr(run.GetFirstChild<W.RunProperties>(), Doc);
                }
            }
            return null;
        }

        static W.Run MakeRun(string piece, W.RunProperties tpl)
        {
            var run = new W.Run();
            if (tpl != null) run.AppendChild(tpl.CloneNode(true));
            var sb = new StringBuilder();
            Action flush = () =>
            {
                if (sb.Length > 0) { run.AppendChild(new W.Text(sb.ToString()) { Space = SpaceProcessingModeValues.Preserve }); sb.Clear(); }
            };
            foreach (char c in piece)
            {
                if (c == '\t') { flush(); run.AppendChild(new W.TabChar()); }
                else if (c == '\v') { flush(); run.AppendChild(new W.Break()); }
                else if (c == '\f') { flush(); run.AppendChild(new W.Break { Type = W.BreakValues.Page }); }
                else if (c == '\a') { }
                else sb.Append(c);
            }
            flush();
            return run;
        }

        static W.ParagraphProperties ClonePPr(OpenXmlElement p)
        {
            var ppr = p == null ? null : p.GetFirstChild<W.ParagraphProperties>();
            if (ppr == null) return null;
            var c = (W.ParagraphProperties)ppr.CloneNode(true);
            var sect = c.GetFirstChild<W.SectionProperties>();
            if (sect != null) sect.Remove();
            return c;
        }

        static void MoveSectPr(OpenXmlElement from, OpenXmlElement to)
        {
            var ppr = from.GetFirstChild<W.ParagraphProperties>();
            var sect = ppr == null ? null : ppr.GetFirstChild<W.SectionProperties>();
            if (sect == null) return;
            sect.Remove();
            var tp = to.GetFirstChild<W.ParagraphProperties>();
            if (tp == null) { tp = new W.ParagraphProperties(); to.PrependChild(tp); }
            tp.AppendChild(sect);
        }

        static bool AtStart(Point pt)
        {
            for (var c = pt.Parent.FirstChild; c != null && c != pt.Before; c = c.NextSibling())
                if (!(c is W.ParagraphProperties || c is W.SdtProperties || c is W.SdtEndCharProperties || c is W.BookmarkStart || c is W.BookmarkEnd || c is W.ProofError)) return false;
            return true;
        }

        // Splits the paragraph at pt (lifting out of inline containers when pt is at their start or
        // end); returns the point where following text goes.
        static Point SplitParagraph(Point pt)
        {
            while (!(pt.Parent is W.Paragraph))
            {
                var owner = pt.Parent is W.SdtContentRun ? pt.Parent.Parent : pt.Parent;
                if (owner.Parent == null) throw new System.Runtime.InteropServices.COMException("A paragraph mark can't be inserted here.");
                if (pt.Before == null) pt = new Point(owner.Parent, owner.NextSibling(), false);
                else if (AtStart(pt)) pt = new Point(owner.Parent, owner, false);
                else throw new System.Runtime.InteropServices.COMException("A paragraph mark can't be inserted here.");
            }
            var p = pt.Parent;
            var np = new W.Paragraph();
            var ppr = ClonePPr(p);
            if (ppr != null) np.AppendChild(ppr);
            if (pt.Before != null && AtStart(pt))
            {
                p.InsertBeforeSelf(np);
                return pt;
            }
            if (pt.Before != null)
            {
                var move = new List<OpenXmlElement>();
                for (var c = pt.Before; c != null; c = c.NextSibling()) move.Add(c);
                foreach (var c in move) { c.Remove(); np.AppendChild(c); }
            }
            p.InsertAfterSelf(np);
            MoveSectPr(p, np);
            return new Point(np, pt.Before, false);
        }

        // Inserts text ("\r" makes paragraphs) just before position pos. Returns the positions added.
        internal int Insert(int pos, string text, W.RunProperties tpl, bool useTpl, bool remap = true)
        {
            if (string.IsNullOrEmpty(text)) return 0;
            int n0 = Length;
            var pieces = text.Replace("\r\n", "\r").Replace('\n', '\r').Split('\r');
            var pt = Locate(pos);
            if (!useTpl) tpl = TemplateAt(pt);
            if (pt.Block)
            {
                var near = (pt.Before != null ? pt.Before.PreviousSibling() : pt.Parent.LastChild) as W.Paragraph ?? pt.Before as W.Paragraph;
                for (int i = 0; i < pieces.Length; i++)
                {
                    if (i == pieces.Length - 1 && pieces[i].Length == 0 && pieces.Length > 1) break;
                    var np = new W.Paragraph();
                    var ppr = ClonePPr(near);
                    if (ppr != null) np.AppendChild(ppr);
                    if (pieces[i].Length > 0) np.AppendChild(MakeRun(pieces[i], tpl));
                    InsertAt(pt, np);
                }
            }
            else
            {
                for (int i = 0; i < pieces.Length; i++)
                {
                    if (i > 0) pt = SplitParagraph(pt);
                    if (pieces[i].Length > 0) InsertAt(pt, MakeRun(pieces[i], tpl));
                }
            }
            Touch();
            int d = Length - n0;
            if (remap) Remap(pos, pos, pos + d);
            return d;
        }

        static void RemoveIfEmptyRun(OpenXmlElement run)
        {
            if (run is W.Run && run.Parent != null && !run.ChildElements.Any(c => !(c is W.RunProperties))) run.Remove();
        }

        static bool IsLastBlock(OpenXmlElement p)
        {
            for (var n = p.NextSibling(); n != null; n = n.NextSibling())
                if (n is W.Paragraph || n is W.Table || n is W.SdtBlock || n is W.CustomXmlBlock) return false;
            return true;
        }

        // Deletes [s,e). Control marks go only with their whole control, cell and row ends stay, a
        // paragraph mark joins its paragraph with the next one.
        internal void Delete(int s, int e, bool remap = true)
        {
            if (e <= s) return;
            var L = Layout; int n0 = L.Length;
            var segs = SegsIn(s, e).ToList();
            var starts = new HashSet<OpenXmlElement>(); var ends = new HashSet<OpenXmlElement>();
            var marks = new List<OpenXmlElement>();
            var cuts = new List<Tuple<W.Text, int, int>>();
            var drop = new List<OpenXmlElement>();
            foreach (var g in segs)
            {
                switch (g.K)
                {
                    case 'T':
                        int from = Math.Max(s, g.Pos) - g.Pos, to = Math.Min(e, g.Pos + g.Len) - g.Pos;
                        cuts.Add(Tuple.Create((W.Text)g.El, from, to)); break;
                    case 'F': case 'S': drop.Add(g.El); break;
                    case '[': starts.Add(g.El); break;
                    case ']': ends.Add(g.El); break;
                    case 'M': if (g.Str == "\r") marks.Add(g.El); break;
                }
            }
            var tables = L.Tables.Where(t => { var sp = L.Spans[t]; return sp.S >= s && sp.E <= e; }).ToList();
            var fullParas = marks.Where(p => { var sp = L.ParaSpans[L.ParaIndex[p]]; return sp.S >= s; }).ToList();
            foreach (var c in cuts)
            {
                var t = c.Item1;
                t.Text = t.Text.Remove(c.Item2, c.Item3 - c.Item2);
                t.Space = SpaceProcessingModeValues.Preserve;
                if (t.Text.Length == 0) { var run = t.Parent; t.Remove(); RemoveIfEmptyRun(run); }
            }
            foreach (var el in drop) { var run = el.Parent; el.Remove(); RemoveIfEmptyRun(run); }
            foreach (var sdt in starts) if (ends.Contains(sdt) && sdt.Parent != null) sdt.Remove();
            foreach (var t in tables) if (t.Parent != null) t.Remove();
            foreach (var p in fullParas) if (p.Parent != null && !IsLastBlock(p)) p.Remove();
            foreach (var p in marks)
            {
                if (p.Parent == null) continue;
                OpenXmlElement next = p.NextSibling();
                while (next != null && !(next is W.Paragraph || next is W.Table || next is W.SdtBlock || next is W.CustomXmlBlock)) next = next.NextSibling();
                if (!(next is W.Paragraph)) continue;
                var move = next.ChildElements.Where(c => !(c is W.ParagraphProperties)).ToList();
                foreach (var c in move) { c.Remove(); p.AppendChild(c); }
                MoveSectPr(next, p);
                next.Remove();
            }
            Touch();
            if (remap) Remap(s, e, e + (Length - n0));
        }

        // Replaces [s,e) with text as one edit (ranges starting or ending at the stretch's ends
        // keep hold of the new text). Returns how many positions the stretch grew by.
        internal int Replace(int s, int e, string text, W.RunProperties tpl, bool useTpl)
        {
            int n0 = Length;
            Delete(s, e, false);
            Insert(s, text, tpl, useTpl, false);
            int d = Length - n0;
            Remap(s, e, e + d);
            return d;
        }

        // ---------------------------------------------------------------- runs in a range
        // Splits runs at s and e and returns the runs lying wholly inside [s,e).
        internal List<W.Run> RunsIn(int s, int e)
        {
            if (e <= s) return new List<W.Run>();
            var ge = SegAt(e);
            if (ge != null && (ge.K == 'T' || ge.K == 'F' || ge.K == 'S')) Locate(e);
            var gs = SegAt(s);
            if (gs != null && (gs.K == 'T' || gs.K == 'F' || gs.K == 'S')) Locate(s);
            var res = new List<W.Run>();
            foreach (var g in SegsIn(s, e))
            {
                if (g.K != 'T' && g.K != 'F' && g.K != 'S') continue;
                var run = g.El.Parent as W.Run;
                if (run != null && (res.Count == 0 || res[res.Count - 1] != run)) res.Add(run);
            }
            return res;
        }

        internal static W.RunProperties RPr(W.Run run)
        {
            var rpr = run.GetFirstChild<W.RunProperties>();
            if (rpr == null) { rpr = new W.RunProperties(); run.PrependChild(rpr); }
            return rpr;
        }

        // ---------------------------------------------------------------- wrapping in a control
        internal OpenXmlElement WrapInline(int s, int e, W.SdtProperties pr)
        {
            Point b = Locate(e), a = Locate(s);
            OpenXmlElement na = a.Before, pa = a.Parent, nb = b.Before, pb = b.Parent;
            while (na == null)
            {
                var owner = pa is W.SdtContentRun ? pa.Parent : pa;
                na = owner.NextSibling(); pa = owner.Parent;
            }
            var chainA = new List<OpenXmlElement>(); for (var x = pa; x != null; x = x.Parent) chainA.Add(x);
            OpenXmlElement c = null; for (var x = pb; x != null; x = x.Parent) if (chainA.Contains(x)) { c = x; break; }
            if (c is W.Run) c = c.Parent;
            OpenXmlElement first = na; while (first.Parent != c) first = first.Parent;
            OpenXmlElement stop;
            if (pb == c) stop = nb;
            else { var y = pb; while (y.Parent != c) y = y.Parent; stop = y.NextSibling(); }
            var sdt = new W.SdtRun(pr, new W.SdtContentRun());
            first.InsertBeforeSelf(sdt);
            var content = sdt.GetFirstChild<W.SdtContentRun>();
            var move = new List<OpenXmlElement>();
            for (var x = first; x != null && x != stop; x = x.NextSibling()) move.Add(x);
            foreach (var x in move) { x.Remove(); content.AppendChild(x); }
            return sdt;
        }

        internal OpenXmlElement WrapBlock(int s, int e, W.SdtProperties pr)
        {
            var L = Layout;
            OpenXmlElement a = ElementAt(L, s), b = ElementAt(L, e - 1);
            var chainB = new HashSet<OpenXmlElement>(); for (var x = b; x != null; x = x.Parent) chainB.Add(x);
            OpenXmlElement c = null;
            for (var x = a; x != null; x = x.Parent) if (IsBlockContainer(x) && chainB.Contains(x)) { c = x; break; }
            OpenXmlElement first = a; while (first.Parent != c) first = first.Parent;
            OpenXmlElement last = b; while (last.Parent != c) last = last.Parent;
            var sdt = new W.SdtBlock(pr, new W.SdtContentBlock());
            first.InsertBeforeSelf(sdt);
            var content = sdt.GetFirstChild<W.SdtContentBlock>();
            var move = new List<OpenXmlElement>();
            for (var x = first; x != null; x = x.NextSibling()) { move.Add(x); if (x == last) break; }
            foreach (var x in move) { x.Remove(); content.AppendChild(x); }
            return sdt;
        }

        static OpenXmlElement ElementAt(Layout L, int pos)
        {
            var g = L.Segs[L.SegIndexAt(pos)];
            return g.El;
        }

        // After a control was wrapped around existing content: shift live ranges by its two marks.
        internal void RemapWrapped(OpenXmlElement sdt)
        {
            var sp = SpanOf(sdt);
            Remap(sp.S, sp.S, sp.S + 1);
            Remap(sp.E - 1, sp.E - 1, sp.E);
        }
    }

    // Builds the Layout of a story.
    internal sealed class Walker
    {
        Layout L = new Layout();
        int pos;
        readonly Stack<int> cellMark = new Stack<int>();
        int tableDepth;

        internal Layout Run(OpenXmlElement root)
        {
            Block(root);
            L.Length = pos;
            return L;
        }

        void Add(char k, OpenXmlElement el, string str)
        {
            var g = new Seg { Pos = pos, K = k, El = el, Str = str };
            int len = g.Len;
            if (len == 0) return;
            L.Segs.Add(g);
            pos += len;
        }

        void Block(OpenXmlElement container) { foreach (var c in container.ChildElements) BlockItem(c); }

        void BlockItem(OpenXmlElement c)
        {
            if (c is W.Paragraph) Para(c);
            else if (c is W.Table) Table(c);
            else if (Story.IsW(c, "sdt")) Sdt(c, BlockItem);
            else if (Story.IsW(c, "customXml")) Block(c);
        }

        void Sdt(OpenXmlElement sdt, Action<OpenXmlElement> item)
        {
            int start = pos;
            L.Sdts.Add(sdt);
            Add('[', sdt, null);
            var content = Story.SdtContent(sdt);
            if (content != null) foreach (var c in content.ChildElements) item(c);
            Add(']', sdt, null);
            L.Spans[sdt] = new Span(start, pos);
        }

        void Table(OpenXmlElement tbl)
        {
            int start = pos;
            L.Tables.Add(tbl); L.TableDepth[tbl] = tableDepth;
            tableDepth++;
            foreach (var c in tbl.ChildElements) RowItem(c);
            tableDepth--;
            L.Spans[tbl] = new Span(start, pos);
        }

        void RowItem(OpenXmlElement c)
        {
            if (c is W.TableRow)
            {
                int start = pos;
                foreach (var x in c.ChildElements) CellItem(x);
                L.ParaIndex[c] = L.Paras.Count; L.Paras.Add(c); L.ParaSpans.Add(new Span(pos, pos + 1));
                Add('R', c, "\r\a");
                L.Spans[c] = new Span(start, pos);
            }
            else if (Story.IsW(c, "sdt")) Sdt(c, RowItem);
            else if (Story.IsW(c, "customXml")) foreach (var x in c.ChildElements) RowItem(x);
        }

        void CellItem(OpenXmlElement c)
        {
            if (c is W.TableCell)
            {
                int start = pos;
                cellMark.Push(-1);
                Block(c);
                int m = cellMark.Pop();
                if (m >= 0) L.Segs[m].Str = "\r\a";
                L.Spans[c] = new Span(start, pos);
            }
            else if (Story.IsW(c, "sdt")) Sdt(c, CellItem);
            else if (Story.IsW(c, "customXml")) foreach (var x in c.ChildElements) CellItem(x);
        }

        void Para(OpenXmlElement p)
        {
            int start = pos;
            foreach (var c in p.ChildElements) Inline(c);
            L.ParaIndex[p] = L.Paras.Count; L.Paras.Add(p); L.ParaSpans.Add(new Span(start, pos + 1));
            if (cellMark.Count > 0) { cellMark.Pop(); cellMark.Push(L.Segs.Count); }
            Add('M', p, "\r");
        }

        void Inline(OpenXmlElement c)
        {
            if (c is W.Run) { foreach (var x in c.ChildElements) RunItem(x); return; }
            if (Story.IsW(c, "sdt")) { Sdt(c, Inline); return; }
            if (c.NamespaceUri == Story.WNs)
            {
                switch (c.LocalName)
                {
                    // Content inside w:del is not walked here, so tracked deletions take no
                    // positions. Word's Range.Text still includes the deleted text of tracked
                    // changes.
                    case "hyperlink": case "fldSimple": case "smartTag": case "customXml": case "ins": case "moveTo": case "dir": case "bdo":
                        foreach (var x in c.ChildElements) Inline(x);
                        return;
                }
            }
            if (c is AlternateContent)
            {
                var choice = c.ChildElements.FirstOrDefault(x => x is AlternateContentChoice);
                if (choice != null) foreach (var x in choice.ChildElements) Inline(x);
            }
        }

        void RunItem(OpenXmlElement c)
        {
            if (c is W.Text) { Add('T', c, null); return; }
            if (c.NamespaceUri == Story.WNs)
            {
                switch (c.LocalName)
                {
                    case "tab": case "ptab": Add('F', c, "\t"); return;
                    case "br":
                        var type = Story.Attr(c, "type");
                        Add('F', c, type == "page" ? "\f" : type == "column" ? "\u000e" : "\v"); return;
                    case "cr": Add('F', c, "\v"); return;
                    case "noBreakHyphen": Add('F', c, "\u001e"); return;
                    case "softHyphen": Add('F', c, "\u001f"); return;
                    case "sym":
                        int code;
                        var ch = Story.Attr(c, "char");
                        if (ch != null && int.TryParse(ch, System.Globalization.NumberStyles.HexNumber, null, out code)) Add('F', c, ((char)code).ToString());
                        return;
                }
            }
            if (InlineShape.TypeOf(c) != null) Add('S', c, "/");
        }
    }
}
