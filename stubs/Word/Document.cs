// Stand-in for Word (Microsoft.Office.Interop.Word), written for this project: a document is an
// OpenXml WordprocessingDocument held in memory (written only by Save/SaveAs2), with its stories,
// styles, numbering and glossary (placeholder texts).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    public class Document
    {
        internal readonly Application App;
        internal WordprocessingDocument Pkg;
        internal int Version;
        internal int StylesVersion;
        internal string AttachedTemplate;
        internal object VstoObject;
        bool readOnly, closed, formsDesign;
        string fullName;
        readonly Dictionary<OpenXmlPart, Story> stories = new Dictionary<OpenXmlPart, Story>();
        readonly Window window;
        internal Range Sel;

        internal Document(Application app, byte[] bytes, string path, bool readOnly)
        {
            App = app;
            var ms = new MemoryStream();
            if (bytes != null)
            {
                ms.Write(bytes, 0, bytes.Length); ms.Position = 0;
                Pkg = WordprocessingDocument.Open(ms, true);
                if (path == null) MakeDocx(Pkg);
            }
            else
            {
                Pkg = WordprocessingDocument.Create(ms, WordprocessingDocumentType.Document, true);
                var main = Pkg.AddMainDocumentPart();
                main.Document = new W.Document(new W.Body(new W.Paragraph()));
                main.AddNewPart<StyleDefinitionsPart>().Styles = new W.Styles(
                    new W.Style(new W.StyleName { Val = "Normal" }, new W.PrimaryStyle()) { Type = W.StyleValues.Paragraph, StyleId = "Normal", Default = true },
                    new W.Style(new W.StyleName { Val = "Default Paragraph Font" }, new W.UIPriority { Val = 1 }, new W.SemiHidden(), new W.UnhideWhenUsed()) { Type = W.StyleValues.Character, StyleId = "DefaultParagraphFont", Default = true });
            }
            this.readOnly = readOnly;
            fullName = path ?? "Document" + (++app.Counter);
            window = new Window(this);
            Sel = new Range(Main, 0, 0);
        }

        internal static WordprocessingDocument ReadPackage(string path)
        {
            var bytes = File.ReadAllBytes(Application.Norm(path));
            var ms = new MemoryStream(); ms.Write(bytes, 0, bytes.Length); ms.Position = 0;
            return WordprocessingDocument.Open(ms, false);
        }

        // A template or macro-enabled package becomes a plain document (this replaces the main
        // part, so it is done only on a package whose DOM is not in use).
        static void MakeDocx(WordprocessingDocument pkg)
        {
            if (pkg.DocumentType != WordprocessingDocumentType.Document) pkg.ChangeDocumentType(WordprocessingDocumentType.Document);
            var vba = pkg.MainDocumentPart.VbaProjectPart;
            if (vba != null) pkg.MainDocumentPart.DeletePart(vba);
        }

        internal Story Main { get { return StoryFor(Pkg.MainDocumentPart); } }

        internal Story StoryFor(OpenXmlPart part)
        {
            Story st;
            if (!stories.TryGetValue(part, out st))
            {
                OpenXmlElement root = part is MainDocumentPart ? (OpenXmlElement)((MainDocumentPart)part).Document.Body
                    : part is HeaderPart ? (OpenXmlElement)((HeaderPart)part).Header : ((FooterPart)part).Footer;
                st = new Story(this, root, part);
                stories[part] = st;
            }
            return st;
        }

        void CheckOpen() { if (closed) throw new COMException("The object has been deleted."); }

        public Window ActiveWindow { get { CheckOpen(); return window; } }

        public ContentControls ContentControls { get { return Main.WholeRange().ContentControlsAll(); } }

        public bool FormsDesign { get { return formsDesign; } }

        /// <summary>
        /// Only a flag flips here; Word also switches the document into or out of design mode for
        /// its controls.
        /// </summary>
        public void ToggleFormsDesign() { formsDesign = !formsDesign; }

        public string FullName { get { return fullName; } }

        public Paragraphs Paragraphs { get { return new Paragraphs(Main, Main.Layout.Paras.ToList()); } }

        public Tables Tables { get { return Main.WholeRange().Tables; } }

        /// <summary>The main story, then the first section's headers and footers.</summary>
        public StoryRanges StoryRanges
        {
            get
            {
                // Only the main story and the first section's headers and footers are listed here;
                // Word's StoryRanges also holds footnotes, endnotes, comments, text frames and its
                // other stories.
                CheckOpen();
                var list = new List<Range> { Main.WholeRange() };
                var main = Pkg.MainDocumentPart;
                var sect = main.Document.Body.Descendants<W.SectionProperties>().FirstOrDefault();
                if (sect != null)
                {
                    var order = new List<Tuple<bool, W.HeaderFooterValues>> {
                        Tuple.Create(true, W.HeaderFooterValues.Even), Tuple.Create(true, W.HeaderFooterValues.Default),
                        Tuple.Create(false, W.HeaderFooterValues.Even), Tuple.Create(false, W.HeaderFooterValues.Default),
                        Tuple.Create(true, W.HeaderFooterValues.First), Tuple.Create(false, W.HeaderFooterValues.First) };
                    foreach (var o in order)
                    {
                        string id = null;
                        if (o.Item1) { var h = sect.Elements<W.HeaderReference>().FirstOrDefault(r => (r.Type == null ? W.HeaderFooterValues.Default : r.Type.Value) == o.Item2); if (h != null) id = h.Id; }
                        else { var f = sect.Elements<W.FooterReference>().FirstOrDefault(r => (r.Type == null ? W.HeaderFooterValues.Default : r.Type.Value) == o.Item2); if (f != null) id = f.Id; }
                        if (id == null) continue;
                        var part = main.GetPartById(id);
                        list.Add(StoryFor(part).WholeRange());
                    }
                }
                return new StoryRanges(list);
            }
        }

        public Styles Styles
        {
            get
            {
                EnsureStyles();
                return new Styles(byId.Values.ToList());
            }
        }

        public void Activate() { CheckOpen(); App.Active = this; }

        public void Close()
        {
            // Close takes no SaveChanges argument here and drops unsaved edits without asking,
            // whereas Word prompts by default when a changed document is closed.
            if (closed) return;
            closed = true;
            App.Open.Remove(this);
            if (App.Active == this) App.Active = App.Open.LastOrDefault();
            Pkg.Dispose();
        }

        public void Save()
        {
            CheckOpen();
            // Word shows the Save As dialog for a document that has never been saved; this stub
            // throws COMException instead.
            if (!Path.IsPathRooted(fullName)) throw new COMException("The document has not been saved yet; use SaveAs2.");
            if (readOnly) throw new COMException("This file is read-only.");
            Write(fullName);
        }

        public void SaveAs2(string FileName) { SaveAs2((object)FileName, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null); }

        public void SaveAs2(object FileName, object FileFormat, object LockComments, object Password, object AddToRecentFiles,
            object WritePassword, object ReadOnlyRecommended, object EmbedTrueTypeFonts, object SaveNativePictureFormat,
            object SaveFormsData, object SaveAsAOCELetter, object Encoding, object InsertLineBreaks, object AllowSubstitutions,
            object LineEnding, object AddBiDiMarks, object CompatibilityMode)
        {
            CheckOpen();
            // FileFormat and every other option are ignored here. The file is always written as a
            // plain .docx package through MakeDocx, whatever its extension, whereas Word saves in
            // the format that FileFormat names.
            string path = Application.Norm(FileName.ToString());
            Write(path);
            fullName = path;
            readOnly = false;
        }

        public void SaveAs2(ref object FileName, object FileFormat, object LockComments, object Password, object AddToRecentFiles,
            object WritePassword, object ReadOnlyRecommended, object EmbedTrueTypeFonts, object SaveNativePictureFormat,
            object SaveFormsData, object SaveAsAOCELetter, object Encoding, object InsertLineBreaks, object AllowSubstitutions,
            object LineEnding, object AddBiDiMarks, object CompatibilityMode)
        {
            SaveAs2(FileName, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
        }

        public void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles,
            ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat,
            ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions,
            ref object LineEnding, ref object AddBiDiMarks)
        {
            SaveAs2(FileName, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
        }

        void Write(string path)
        {
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
            using (var copy = Pkg.Clone(fs, true)) { MakeDocx(copy); if (AttachedTemplate != null) RecordTemplate(copy, AttachedTemplate); }
        }

        // Word names the attached template in settings.xml: w:attachedTemplate, an external relationship.
        static void RecordTemplate(WordprocessingDocument pkg, string template)
        {
            var main = pkg.MainDocumentPart;
            var part = main.DocumentSettingsPart ?? main.AddNewPart<DocumentSettingsPart>();
            if (part.Settings == null) part.Settings = new W.Settings();
            foreach (var old in part.Settings.Elements<W.AttachedTemplate>().ToList())
            {
                if (old.Id != null && part.ExternalRelationships.Any(r => r.Id == old.Id.Value)) part.DeleteExternalRelationship(old.Id.Value);
                old.Remove();
            }
            var rel = part.AddExternalRelationship("http://schemas.openxmlformats.org/officeDocument/2006/relationships/attachedTemplate", new Uri(template));
            part.Settings.AddChild(new W.AttachedTemplate { Id = rel.Id });
        }

        public void Protect(WdProtectionType Type, object NoReset, object Password, object UseIRM, object EnforceStyleLock)
        {
            // Only wdNoProtection is accepted, and it does nothing; any other type throws
            // NotSupportedException here, where Word would protect the document with that type and
            // password.
            if (Type != WdProtectionType.wdNoProtection) throw new NotSupportedException();
        }

        public void Protect(WdProtectionType Type, ref object NoReset, ref object Password, ref object UseIRM, ref object EnforceStyleLock)
        {
            Protect(Type, NoReset, Password, UseIRM, EnforceStyleLock);
        }

        /// <summary>The whole main story, final paragraph mark included.</summary>
        public Range Range() { CheckOpen(); return Main.WholeRange(); }

        public Range Range(int Start, int End)
        {
            CheckOpen();
            int n = Main.Length;
            Start = Math.Max(0, Math.Min(Start, n)); End = Math.Max(Start, Math.Min(End, n));
            return new Range(Main, Start, End);
        }

        public Range Range(ref object Start, ref object End)
        {
            int s = Start == null || Start is System.Reflection.Missing ? 0 : Convert.ToInt32(Start);
            int e = End == null || End is System.Reflection.Missing ? Main.Length : Convert.ToInt32(End);
            return Range(s, e);
        }

        /// <summary>Copies every style of the attached template into the document.</summary>
        public void UpdateStyles()
        {
            CheckOpen();
            if (AttachedTemplate == null) return;
            using (var src = ReadPackage(AttachedTemplate))
            {
                var st = src.MainDocumentPart.StyleDefinitionsPart == null ? null : src.MainDocumentPart.StyleDefinitionsPart.Styles;
                if (st != null) CopyStyles(src, st.Elements<W.Style>().ToList());
            }
        }

        public void set_AttachedTemplate(ref object prop) { set_AttachedTemplate(prop == null ? null : prop.ToString()); }

        public void set_AttachedTemplate(string prop)
        {
            CheckOpen();
            using (ReadPackage(prop)) { }
            AttachedTemplate = Application.Norm(prop);
        }

        // ---------------------------------------------------------------- styles
        Dictionary<string, Style> byId, byUi;
        Style defaultPara;
        int stylesBuilt = -1;

        internal W.Styles StylesRoot(bool create)
        {
            var main = Pkg.MainDocumentPart;
            var part = main.StyleDefinitionsPart;
            if (part == null) { if (!create) return null; part = main.AddNewPart<StyleDefinitionsPart>(); }
            if (part.Styles == null) part.Styles = new W.Styles();
            return part.Styles;
        }

        void EnsureStyles()
        {
            if (stylesBuilt == StylesVersion && byId != null) return;
            byId = new Dictionary<string, Style>(); byUi = new Dictionary<string, Style>();
            defaultPara = null;
            var root = StylesRoot(false);
            if (root != null)
            {
                foreach (var s in root.Elements<W.Style>())
                {
                    if (s.StyleId == null) continue;
                    var st = new Style(this, s);
                    byId[s.StyleId.Value] = st;
                    if (!byUi.ContainsKey(st.NameLocal)) byUi[st.NameLocal] = st;
                    if (defaultPara == null && s.Default != null && s.Default.Value && (s.Type == null || s.Type.Value == W.StyleValues.Paragraph)) defaultPara = st;
                }
            }
            if (defaultPara == null) defaultPara = new Style(this, null);
            stylesBuilt = StylesVersion;
        }

        internal Style StyleById(string id)
        {
            EnsureStyles();
            Style s;
            return id != null && byId.TryGetValue(id, out s) ? s : null;
        }

        internal Style DefaultParagraphStyle { get { EnsureStyles(); return defaultPara; } }

        internal Style StyleByName(object name)
        {
            var st = name as Style;
            if (st != null) return st;
            EnsureStyles();
            string n = name == null ? null : name.ToString();
            Style s;
            if (n != null && byUi.TryGetValue(n, out s)) return s;
            s = byId.Values.FirstOrDefault(x => string.Equals(x.NameLocal, n, StringComparison.OrdinalIgnoreCase) || (x.El != null && string.Equals(Style.RawName(x.El), n, StringComparison.OrdinalIgnoreCase)));
            if (s == null) throw new COMException("The requested member of the collection does not exist. (style \"" + n + "\")");
            return s;
        }

        internal bool IsPlaceholderStyle(string id)
        {
            var s = StyleById(id);
            return s != null && s.NameLocal == "Placeholder Text";
        }

        internal string PlaceholderStyleId()
        {
            EnsureStyles();
            Style s;
            if (byUi.TryGetValue("Placeholder Text", out s)) return s.Id;
            var root = StylesRoot(true);
            string id = "PlaceholderText";
            while (byId.ContainsKey(id)) id += "1";
            root.AppendChild(new W.Style(new W.StyleName { Val = "Placeholder Text" }, new W.UIPriority { Val = 99 }, new W.SemiHidden(),
                new W.StyleRunProperties(new W.Color { Val = "808080" })) { Type = W.StyleValues.Character, StyleId = id });
            StylesVersion++;
            return id;
        }

        // Copies style definitions (with the numbering they use) from another package; a style of
        // the same name is replaced.
        internal void CopyStyles(WordprocessingDocument src, IList<W.Style> styles)
        {
            var root = StylesRoot(true);
            var numMap = new Dictionary<int, int>();
            foreach (var style in styles)
            {
                var clone = (W.Style)style.CloneNode(true);
                var numPr = clone.StyleParagraphProperties == null ? null : clone.StyleParagraphProperties.NumberingProperties;
                if (numPr != null && numPr.NumberingId != null && numPr.NumberingId.Val != null && numPr.NumberingId.Val.Value > 0)
                    numPr.NumberingId.Val = CopyNumbering(src, numPr.NumberingId.Val.Value, numMap);
                string ui = Style.UiName(clone);
                var existing = root.Elements<W.Style>().FirstOrDefault(s => Style.UiName(s) == ui);
                if (existing != null)
                {
                    clone.StyleId = existing.StyleId;
                    existing.InsertBeforeSelf(clone);
                    existing.Remove();
                }
                else
                {
                    string id = clone.StyleId == null ? "Style" : clone.StyleId.Value;
                    while (root.Elements<W.Style>().Any(s => s.StyleId != null && s.StyleId.Value == id)) id += "1";
                    clone.StyleId = id;
                    root.AppendChild(clone);
                }
                StylesVersion++;
            }
        }

        int CopyNumbering(WordprocessingDocument src, int numId, Dictionary<int, int> map)
        {
            int done;
            if (map.TryGetValue(numId, out done)) return done;
            var sn = src.MainDocumentPart.NumberingDefinitionsPart == null ? null : src.MainDocumentPart.NumberingDefinitionsPart.Numbering;
            var num = sn == null ? null : sn.Elements<W.NumberingInstance>().FirstOrDefault(n => n.NumberID != null && n.NumberID.Value == numId);
            if (num == null) return 0;
            var abs = sn.Elements<W.AbstractNum>().FirstOrDefault(a => a.AbstractNumberId != null && num.AbstractNumId != null && a.AbstractNumberId.Value == num.AbstractNumId.Val.Value);
            var numbering = NumberingRoot(true);
            int newAbs = numbering.Elements<W.AbstractNum>().Select(a => a.AbstractNumberId == null ? 0 : a.AbstractNumberId.Value).DefaultIfEmpty(-1).Max() + 1;
            int newNum = numbering.Elements<W.NumberingInstance>().Select(n => n.NumberID == null ? 0 : n.NumberID.Value).DefaultIfEmpty(0).Max() + 1;
            if (abs != null)
            {
                var ac = (W.AbstractNum)abs.CloneNode(true);
                ac.AbstractNumberId = newAbs;
                var lastAbs = numbering.Elements<W.AbstractNum>().LastOrDefault();
                if (lastAbs != null) lastAbs.InsertAfterSelf(ac);
                else
                {
                    var firstNum = numbering.Elements<W.NumberingInstance>().FirstOrDefault();
                    if (firstNum != null) firstNum.InsertBeforeSelf(ac); else numbering.AppendChild(ac);
                }
            }
            var nc = (W.NumberingInstance)num.CloneNode(true);
            nc.NumberID = newNum;
            if (nc.AbstractNumId != null) nc.AbstractNumId.Val = abs != null ? newAbs : nc.AbstractNumId.Val.Value;
            var lastNum = numbering.Elements<W.NumberingInstance>().LastOrDefault();
            if (lastNum != null) lastNum.InsertAfterSelf(nc); else numbering.AppendChild(nc);
            map[numId] = newNum;
            return newNum;
        }

        // ---------------------------------------------------------------- numbering
        internal W.Numbering NumberingRoot(bool create)
        {
            var main = Pkg.MainDocumentPart;
            var part = main.NumberingDefinitionsPart;
            if (part == null) { if (!create) return null; part = main.AddNewPart<NumberingDefinitionsPart>(); }
            if (part.Numbering == null) part.Numbering = new W.Numbering();
            return part.Numbering;
        }

        // The list a paragraph belongs to, directly or through its style.
        internal bool ListOf(OpenXmlElement p, out int numId, out int ilvl)
        {
            numId = 0; ilvl = 0;
            var para = p as W.Paragraph;
            if (para == null) return false;
            int? n = null, l = null;
            var ppr = para.ParagraphProperties;
            if (ppr != null && ppr.NumberingProperties != null)
            {
                var np = ppr.NumberingProperties;
                if (np.NumberingId != null && np.NumberingId.Val != null) n = np.NumberingId.Val.Value;
                if (np.NumberingLevelReference != null && np.NumberingLevelReference.Val != null) l = np.NumberingLevelReference.Val.Value;
            }
            var st = ppr != null && ppr.ParagraphStyleId != null ? StyleById(ppr.ParagraphStyleId.Val) : DefaultParagraphStyle;
            for (int depth = 0; st != null && st.El != null && depth < 20 && (n == null || l == null); depth++)
            {
                var sp = st.El.StyleParagraphProperties;
                var np = sp == null ? null : sp.NumberingProperties;
                if (np != null)
                {
                    if (n == null && np.NumberingId != null && np.NumberingId.Val != null) n = np.NumberingId.Val.Value;
                    if (l == null && np.NumberingLevelReference != null && np.NumberingLevelReference.Val != null) l = np.NumberingLevelReference.Val.Value;
                }
                st = st.El.BasedOn == null ? null : StyleById(st.El.BasedOn.Val);
            }
            numId = n ?? 0; ilvl = l ?? 0;
            return numId > 0 && NumberingInstance(numId) != null;
        }

        internal W.NumberingInstance NumberingInstance(int numId)
        {
            var root = NumberingRoot(false);
            return root == null ? null : root.Elements<W.NumberingInstance>().FirstOrDefault(x => x.NumberID != null && x.NumberID.Value == numId);
        }

        internal WdListType ListTypeOf(int numId, int ilvl)
        {
            var num = NumberingInstance(numId);
            if (num == null) return WdListType.wdListNoNumbering;
            var root = NumberingRoot(false);
            var abs = root.Elements<W.AbstractNum>().FirstOrDefault(a => a.AbstractNumberId != null && num.AbstractNumId != null && a.AbstractNumberId.Value == num.AbstractNumId.Val.Value);
            if (abs == null) return WdListType.wdListNoNumbering;
            var lvl = abs.Elements<W.Level>().FirstOrDefault(x => x.LevelIndex != null && x.LevelIndex.Value == ilvl);
            string fmt = lvl == null || lvl.NumberingFormat == null || lvl.NumberingFormat.Val == null ? "decimal" : lvl.NumberingFormat.Val.InnerText;
            if (fmt == "bullet") return lvl.LevelPictureBulletId != null ? WdListType.wdListPictureBullet : WdListType.wdListBullet;
            if (fmt == "none") return WdListType.wdListNoNumbering;
            bool multi = abs.MultiLevelType != null && abs.MultiLevelType.Val != null && abs.MultiLevelType.Val.InnerText == "multilevel";
            if (!multi) return WdListType.wdListSimpleNumbering;
            bool bullets = abs.Elements<W.Level>().Any(x => x.NumberingFormat != null && x.NumberingFormat.Val != null && x.NumberingFormat.Val.InnerText == "bullet");
            return bullets ? WdListType.wdListMixedNumbering : WdListType.wdListOutlineNumbering;
        }

        // ---------------------------------------------------------------- glossary (placeholder texts)
        W.DocParts DocParts(bool create)
        {
            var main = Pkg.MainDocumentPart;
            var gp = main.GlossaryDocumentPart;
            if (gp == null) { if (!create) return null; gp = main.AddNewPart<GlossaryDocumentPart>(); }
            if (gp.GlossaryDocument == null) gp.GlossaryDocument = new W.GlossaryDocument(new W.DocParts());
            var dps = gp.GlossaryDocument.DocParts;
            if (dps == null && create) { dps = new W.DocParts(); gp.GlossaryDocument.AppendChild(dps); }
            return dps;
        }

        internal W.DocPart DocPart(string name)
        {
            var dps = DocParts(false);
            return dps == null ? null : dps.Elements<W.DocPart>().FirstOrDefault(d => d.DocPartProperties != null && d.DocPartProperties.DocPartName != null && d.DocPartProperties.DocPartName.Val == name);
        }

        internal static string DocPartText(W.DocPart dp)
        {
            var body = dp.DocPartBody;
            if (body == null) return "";
            return string.Join("\r", body.Descendants<W.Paragraph>().Select(p => string.Concat(p.Descendants<W.Text>().Select(t => t.Text))));
        }

        internal void SetDocPart(string name, string text)
        {
            var dp = DocPart(name);
            if (dp == null)
            {
                dp = new W.DocPart(new W.DocPartProperties(new W.DocPartName { Val = name },
                    new W.Category(new W.Name { Val = "General" }, new W.Gallery { Val = W.DocPartGalleryValues.Placeholder }),
                    new W.DocPartTypes(new W.DocPartType { Val = W.DocPartValues.SdtPlaceholder }),
                    new W.Behaviors(new W.Behavior { Val = W.DocPartBehaviorValues.Content }),
                    new W.DocPartId { Val = "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}" }), new W.DocPartBody());
                DocParts(true).AppendChild(dp);
            }
            var body = dp.DocPartBody ?? dp.AppendChild(new W.DocPartBody());
            body.RemoveAllChildren();
            foreach (var line in (text ?? "").Split('\r'))
                body.AppendChild(new W.Paragraph(new W.Run(new W.Text(line) { Space = SpaceProcessingModeValues.Preserve })));
        }

        internal IEnumerable<OpenXmlElement> AllSdts()
        {
            var main = Pkg.MainDocumentPart;
            IEnumerable<OpenXmlElement> res = main.Document.Body.Descendants().Where(e => Story.IsW(e, "sdt"));
            foreach (var h in main.HeaderParts) res = res.Concat(h.Header.Descendants().Where(e => Story.IsW(e, "sdt")));
            foreach (var f in main.FooterParts) res = res.Concat(f.Footer.Descendants().Where(e => Story.IsW(e, "sdt")));
            return res;
        }
    }
}
