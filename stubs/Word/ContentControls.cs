// Stand-in for Word (Microsoft.Office.Interop.Word), written for this project: content controls
// (w:sdt) with Title (w:alias), Tag, Type and PlaceholderText (a glossary docPart), repeating
// sections, and the wrapping of the selection that the VSTO AddRichTextContentControl does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;
using W15 = DocumentFormat.OpenXml.Office2013.Word;

namespace Microsoft.Office.Interop.Word
{
    public class ContentControl
    {
        internal const string DefaultPlaceholder = "Click or tap here to enter text.";
        static readonly Random rnd = new Random();
        internal readonly Story St;
        internal readonly OpenXmlElement El;
        internal ContentControl(Story st, OpenXmlElement el) { St = st; El = el; }

        W.SdtProperties Pr
        {
            get
            {
                var pr = Story.SdtPr(El);
                if (pr == null) { pr = new W.SdtProperties(); El.PrependChild(pr); }
                return pr;
            }
        }

        /// <summary>w:alias; null when unset.</summary>
        public string Title
        {
            get { var a = Pr.GetFirstChild<W.SdtAlias>(); return a == null || a.Val == null ? null : a.Val.Value; }
            set { SetProp(Pr.GetFirstChild<W.SdtAlias>(), value, () => new W.SdtAlias()); }
        }

        /// <summary>w:tag; null when unset.</summary>
        public string Tag
        {
            get { var t = Pr.GetFirstChild<W.Tag>(); return t == null || t.Val == null ? null : t.Val.Value; }
            set { SetProp(Pr.GetFirstChild<W.Tag>(), value, () => new W.Tag()); }
        }

        void SetProp(OpenXmlLeafElement el, string value, Func<OpenXmlLeafElement> make)
        {
            if (value == null) { if (el != null) el.Remove(); return; }
            if (el == null)
            {
                el = make();
                var after = (OpenXmlElement)Pr.GetFirstChild<W.SdtAlias>() ?? Pr.GetFirstChild<W.RunProperties>();
                if (after != null && after != el) after.InsertAfterSelf(el); else Pr.PrependChild(el);
            }
            el.SetAttribute(new OpenXmlAttribute("w", "val", Story.WNs, value));
        }

        public WdContentControlType Type { get { return TypeOf(El); } }

        internal static WdContentControlType TypeOf(OpenXmlElement sdt)
        {
            var pr = Story.SdtPr(sdt);
            if (pr != null)
                foreach (var c in pr.ChildElements)
                {
                    if (c.NamespaceUri == Story.W15Ns && c.LocalName == "repeatingSection") return WdContentControlType.wdContentControlRepeatingSection;
                    if (c.LocalName == "checkbox" && c.NamespaceUri != Story.WNs) return WdContentControlType.wdContentControlCheckBox;
                    if (c.NamespaceUri != Story.WNs) continue;
                    switch (c.LocalName)
                    {
                        case "text": return WdContentControlType.wdContentControlText;
                        case "comboBox": return WdContentControlType.wdContentControlComboBox;
                        case "dropDownList": return WdContentControlType.wdContentControlDropdownList;
                        case "date": return WdContentControlType.wdContentControlDate;
                        case "picture": return WdContentControlType.wdContentControlPicture;
                        case "docPartObj": return WdContentControlType.wdContentControlBuildingBlockGallery;
                        case "group": return WdContentControlType.wdContentControlGroup;
                    }
                }
            return WdContentControlType.wdContentControlRichText;
        }

        internal static bool IsItem(OpenXmlElement sdt)
        {
            var pr = Story.SdtPr(sdt);
            return pr != null && pr.ChildElements.Any(c => c.NamespaceUri == Story.W15Ns && c.LocalName == "repeatingSectionItem");
        }

        static string PlaceholderName(OpenXmlElement sdt)
        {
            var pr = Story.SdtPr(sdt);
            var ph = pr == null ? null : pr.GetFirstChild<W.SdtPlaceholder>();
            return ph == null || ph.DocPartReference == null || ph.DocPartReference.Val == null ? null : ph.DocPartReference.Val.Value;
        }

        /// <summary>The glossary docPart named by w:placeholder (null when the control has none).</summary>
        public BuildingBlock PlaceholderText
        {
            get
            {
                var name = PlaceholderName(El);
                if (name == null) return null;
                var dp = St.Doc.DocPart(name);
                if (dp != null) return new BuildingBlock(Document.DocPartText(dp));
                return name.StartsWith("DefaultPlaceholder") ? new BuildingBlock(DefaultPlaceholder) : null;
            }
        }

        /// <summary>The contents, between the control's start and end marks.</summary>
        public Range Range { get { var sp = St.SpanOf(El); return new Range(St, sp.S + 1, sp.E - 1); } }

        public RepeatingSectionItemColl RepeatingSectionItems
        {
            get
            {
                var content = Story.SdtContent(El);
                var items = content == null ? new List<RepeatingSectionItem>() : content.ChildElements.Where(c => Story.IsW(c, "sdt") && IsItem(c)).Select(c => new RepeatingSectionItem(St, c)).ToList();
                return new RepeatingSectionItemColl(items);
            }
        }

        internal bool Showing { get { var pr = Story.SdtPr(El); return pr != null && pr.GetFirstChild<W.ShowingPlaceholder>() != null; } }

        // Sets the placeholder text (a docPart of this control's own); shown at once if the control is empty.
        internal void SetPlaceholderText(string text)
        {
            var doc = St.Doc;
            var name = PlaceholderName(El);
            if (name == null || name.StartsWith("DefaultPlaceholder") || doc.AllSdts().Count(x => PlaceholderName(x) == name) > 1)
            {
                name = Guid.NewGuid().ToString("N").ToUpperInvariant();
                var pr = Pr;
                var ph = pr.GetFirstChild<W.SdtPlaceholder>();
                if (ph == null) { ph = new W.SdtPlaceholder(); pr.AppendChild(ph); }
                ph.DocPartReference = new W.DocPartReference { Val = name };
            }
            doc.SetDocPart(name, text);
            if (!Showing) return;
            var sp = St.SpanOf(El);
            var sel = doc.Sel;
            bool selWas = sel.St == St && sel.S == sp.S + 1 && sel.E == sp.E - 1;
            int n0 = St.Length;
            St.Delete(sp.S + 1, sp.E - 1, false);
            int k = ShowPlaceholder(St, El, sp.S + 1, false);
            St.Remap(sp.S + 1, sp.E - 1, sp.E - 1 + St.Length - n0);
            if (selWas) doc.Sel = new Range(St, sp.S + 1, sp.S + 1 + k);
        }

        // Puts the placeholder text into an emptied control and marks it as showing it.
        internal static int ShowPlaceholder(Story st, OpenXmlElement sdt, int pos, bool remap)
        {
            var name = PlaceholderName(sdt);
            var dp = name == null ? null : st.Doc.DocPart(name);
            string text = dp != null ? Document.DocPartText(dp) : DefaultPlaceholder;
            var tpl = new W.RunProperties(new W.RunStyle { Val = st.Doc.PlaceholderStyleId() });
            int k = st.Insert(pos, text, tpl, true, remap);
            var pr = Story.SdtPr(sdt);
            if (pr.GetFirstChild<W.ShowingPlaceholder>() == null) pr.AppendChild(new W.ShowingPlaceholder());
            return k;
        }

        internal static int NewId() { lock (rnd) return rnd.Next(1, int.MaxValue); }

        // VSTO's AddRichTextContentControl: a caret gets an inline control showing its placeholder,
        // a stretch inside one paragraph an inline control, whole paragraphs or tables a block
        // control. The selection becomes the new control's contents.
        internal static ContentControl WrapSelection(Document doc)
        {
            var sel = doc.Sel; var st = sel.St; int s = sel.S, e = sel.E;
            string name = Guid.NewGuid().ToString("N").ToUpperInvariant();
            doc.SetDocPart(name, DefaultPlaceholder);
            var pr = new W.SdtProperties(new W.SdtId { Val = NewId() }, new W.SdtPlaceholder(new W.DocPartReference { Val = name }));
            OpenXmlElement sdt;
            if (s == e)
            {
                pr.AppendChild(new W.ShowingPlaceholder());
                var pt = st.Locate(s);
                var run = new W.Run(new W.RunProperties(new W.RunStyle { Val = doc.PlaceholderStyleId() }), new W.Text(DefaultPlaceholder) { Space = SpaceProcessingModeValues.Preserve });
                sdt = new W.SdtRun(pr, new W.SdtContentRun(run));
                int n0 = st.Length;
                Story.InsertAt(pt, pt.Block ? new W.Paragraph(sdt) : sdt);
                st.Touch();
                st.Remap(s, s, s + st.Length - n0);
            }
            else
            {
                bool block = st.SegsIn(s, e).Any(g => g.K == 'M' || g.K == 'R');
                sdt = block ? st.WrapBlock(s, e, pr) : st.WrapInline(s, e, pr);
                st.Touch();
                st.RemapWrapped(sdt);
            }
            var sp = st.SpanOf(sdt);
            doc.Sel = new Range(st, sp.S + 1, sp.E - 1);
            return new ContentControl(st, sdt);
        }
    }

    public class ContentControls : IEnumerable<ContentControl>
    {
        readonly Story st;
        readonly List<ContentControl> list;
        internal ContentControls(Story st, List<OpenXmlElement> els) { this.st = st; list = els.Select(e => new ContentControl(st, e)).ToList(); }

        public int Count { get { return list.Count; } }

        /// <summary>Only wdContentControlRepeatingSection over table rows (as CIRpicker adds it).</summary>
        public ContentControl Add(WdContentControlType Type, ref object Range)
        {
            // Any other type throws NotSupportedException in this stub, while Word's
            // ContentControls.Add creates every content control type and treats Range as optional.
            if (Type != WdContentControlType.wdContentControlRepeatingSection) throw new NotSupportedException("Only repeating sections can be added here.");
            var r = Range as Range;
            if (r == null) throw new ArgumentException("A range of table rows is needed.");
            var story = r.St; var L = story.Layout;
            var rows = L.Spans.Where(kv => kv.Key is W.TableRow && kv.Value.S >= r.S && kv.Value.E <= r.E).OrderBy(kv => kv.Value.S).Select(kv => kv.Key).ToList();
            if (rows.Count == 0) throw new System.Runtime.InteropServices.COMException("A repeating section needs whole table rows.");
            rows = rows.Where(x => x.Parent == rows[0].Parent).ToList();
            int a = L.Spans[rows[0]].S, b = L.Spans[rows[rows.Count - 1]].E;
            var outer = new W.SdtRow(new W.SdtProperties(new W.SdtId { Val = ContentControl.NewId() }, new W15.SdtRepeatedSection()), new W.SdtContentRow());
            rows[0].InsertBeforeSelf(outer);
            var content = outer.GetFirstChild<W.SdtContentRow>();
            foreach (var tr in rows)
            {
                tr.Remove();
                content.AppendChild(new W.SdtRow(new W.SdtProperties(new W.SdtId { Val = ContentControl.NewId() }, new W15.SdtRepeatedSectionItem()), new W.SdtContentRow(tr)));
            }
            story.Touch();
            story.Remap(a, a, a + 2);
            story.Remap(b + 2, b + 2, b + 2 + 2 * rows.Count - 1 + 1);
            return new ContentControl(story, outer);
        }

        public IEnumerator<ContentControl> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class BuildingBlock
    {
        readonly string value;
        internal BuildingBlock(string value) { this.value = value; }
        public string Value { get { return value; } }
    }

    public class RepeatingSectionItem
    {
        readonly Story st;
        readonly OpenXmlElement el;
        internal RepeatingSectionItem(Story st, OpenXmlElement el) { this.st = st; this.el = el; }

        /// <summary>Adds a copy of this item (its row and contents) just after it.</summary>
        public RepeatingSectionItem InsertItemAfter()
        {
            var sp = st.SpanOf(el);
            var clone = el.CloneNode(true);
            foreach (var id in clone.Descendants<W.SdtId>()) id.Val = ContentControl.NewId();
            var own = Story.SdtPr(clone).GetFirstChild<W.SdtId>();
            if (own != null) own.Val = ContentControl.NewId();
            el.InsertAfterSelf(clone);
            st.Touch();
            st.Remap(sp.E, sp.E, sp.E + (sp.E - sp.S));
            return new RepeatingSectionItem(st, clone);
        }
    }

    public class RepeatingSectionItemColl
    {
        readonly List<RepeatingSectionItem> list;
        internal RepeatingSectionItemColl(List<RepeatingSectionItem> list) { this.list = list; }
        public RepeatingSectionItem this[int Index] { get { return list[Index - 1]; } }
    }
}
