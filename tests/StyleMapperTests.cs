/*
 * Tests the style mapper pane reached from the legacy pane's "Open Mapper" button. The tests build
 * .docx files with MakeDocx, open the mapper through OpenMapper (which docks both panes in shown
 * forms) and drive it with Ui.Press. Results are checked in the pane's boxes and list, in the
 * mapper XML file at GlobalVars.pathToStyleMapper (read with MapOf), and in the converted
 * packages, read back with the Open XML SDK through ParaStyles and AttachedTemplate. Message box
 * handlers are queued before each press that shows a box, and the handler's second argument gives
 * the button that answers it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using S1000Dconverter;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Tests
{
    /// <summary>Style mapper jobs M1-M3: the pane opened by the legacy pane's "Open Mapper".</summary>
    public class StyleMapperTests
    {
        [Fact]
        public void SetTakesTheStyleOfTheSelectionsFirstParagraph()
        {
            TestHome.Fresh();
            string doc = Path.Combine(TestHome.Home, "m1.docx");
            // Builds three paragraphs, styled My Heading, My Body and S1000D ParaText.
            MakeDocx(doc, "My Heading", "Intro", "My Body", "First", "S1000D ParaText", "Second");
            Ui.Run(() =>
            {
                WordHost word = WordHost.Start(doc);
                StyleMappingPane pane = OpenMapper(word);

                // Word's Paragraphs are 1-based, so this selection starts inside "My Body" and
                // ends inside the ParaText paragraph; the existing style must come from the first
                // of them.
                word.Doc.Range(word.Doc.Paragraphs[2].Range.Start + 2, word.Doc.Paragraphs[3].Range.Start + 3).Select();
                Ui.Press(pane, "buttonSetExisting");
                word.Doc.Paragraphs[3].Range.Select();
                Ui.Press(pane, "buttonSetNew");

                Assert.Equal("My Body", Ui.Find<TextBox>(pane, "textBoxExistingStyle").Text);
                Assert.Equal("S1000D ParaText", Ui.Find<TextBox>(pane, "textBoxNewStyle").Text);
            });
        }

        [Fact]
        public void SaveStylePairAddsItAndAsksBeforeReplacing()
        {
            TestHome.Fresh();
            List<string> asked = new List<string>();
            Ui.Run(() =>
            {
                StyleMappingPane pane = OpenMapper(WordHost.Start());
                // The first save of a new pair asks nothing: the two entries in asked both come
                // from the later saves.
                SavePair(pane, "My Heading", "S1000D Para0 Title");
                Assert.Equal(new[] { "My Heading", "S1000D Para0 Title" }, Rows(pane).Single());

                // Answering No keeps the earlier mapping in the file.
                Ui.WhenMessageBox(asked.Add, "No");
                SavePair(pane, "My Heading", "S1000D SubPara1 Title");
                Assert.Equal("S1000D Para0 Title", MapOf("My Heading"));

                Ui.WhenMessageBox(asked.Add, "Yes");
                SavePair(pane, "My Heading", "S1000D SubPara1 Title");
                Assert.Equal(new[] { "My Heading", "S1000D SubPara1 Title" }, Rows(pane).Single());
            });
            Assert.Equal("S1000D SubPara1 Title", MapOf("My Heading"));
            Assert.Single(XDocument.Load(GlobalVars.pathToStyleMapper).Descendants("style"));
            Assert.Equal(2, asked.Count);
            Assert.StartsWith("Style 'My Heading' is already mapped to Style 'S1000D Para0 Title'.", asked[0]);
        }

        [Fact]
        public void BatchConvertSavesMappedCopiesOfEveryDocxInTheFolder()
        {
            TestHome.Fresh();
            string folder = Path.Combine(TestHome.Home, "legacy docs");
            Directory.CreateDirectory(folder);
            // a and b convert. The ~$ owner file is skipped, bad.docx is not a package and fails
            // to open, and c's output path is blocked by a directory of the same name, so saving
            // its copy fails.
            MakeDocx(Path.Combine(folder, "a.docx"), "My Heading", "Removal", "My Body", "Take it out.", "Other", "Kept");
            MakeDocx(Path.Combine(folder, "b.docx"), "My Body", "Only body.");
            MakeDocx(Path.Combine(folder, "~$a.docx"), "My Body", "Word's owner file: skipped.");
            File.WriteAllText(Path.Combine(folder, "bad.docx"), "not a package");
            MakeDocx(Path.Combine(folder, "c.docx"), "My Body", "Its copy cannot be saved.");
            Directory.CreateDirectory(Path.Combine(folder, "Style Mapped Files", "c_StyleMapped.docx"));
            byte[] original = File.ReadAllBytes(Path.Combine(folder, "a.docx"));
            // The mapper file is written directly. "Other" has no mapping and must keep its style.
            new XDocument(new XElement("styles",
                new XElement("style", new XElement("old", "My Heading"), new XElement("new", "S1000D Para0 Title")),
                new XElement("style", new XElement("old", "My Body"), new XElement("new", "S1000D ParaText")))).Save(GlobalVars.pathToStyleMapper);
            string sure = null, done = null, progress = null;
            Ui.Run(() =>
            {
                WordHost word = WordHost.Start();
                StyleMappingPane pane = OpenMapper(word);
                // The dialog is answered with a name inside the folder, and the pane's box must
                // show the folder itself.
                TestHome.WhenFileDialog(Path.Combine(folder, "Folder Selection."));
                Ui.Press(pane, "buttonBrowse");
                Assert.Equal(folder, Ui.Find<TextBox>(pane, "textBoxFolderPath").Text);

                // The first handler answers the confirmation with Yes; the second captures the
                // closing summary.
                Ui.WhenMessageBox(t => sure = t, "Yes");
                Ui.WhenMessageBox(t => done = t);
                Ui.Press(pane, "buttonConvertStyles");
                progress = Ui.Find<RichTextBox>(GlobalVars.valWindow, "richTextBoxMessages").Text;
                // After the batch the document opened by Start is still the active one.
                Assert.Same(word.Doc, word.App.ActiveDocument);
            });
            StringAssert(sure, "Are you sure you want to batch-convert");
            // The count of 2 excludes the owner file, bad.docx and c.docx.
            Assert.Equal("2 documents were converted with mapped S1000D Styles.", done);
            StringAssert(progress, "Successfully converted styles in a.docx", "Successfully converted styles in b.docx",
                "Failed to open and convert styles in bad.docx", "Failed to open and convert styles in c.docx", "***** Successfully converted styles in 2 Documents *****");

            string mapped = Path.Combine(folder, "Style Mapped Files");
            Assert.Equal(new[] { "a_StyleMapped.docx", "b_StyleMapped.docx" },
                Directory.GetFiles(mapped).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            Assert.Equal(new[] { "S1000D Para0 Title", "S1000D ParaText", "Other" }, ParaStyles(Path.Combine(mapped, "a_StyleMapped.docx")));
            Assert.Equal(new[] { "S1000D ParaText" }, ParaStyles(Path.Combine(mapped, "b_StyleMapped.docx")));
            // Backslashes become slashes and the path is made full so that it can be compared with
            // the template URI's LocalPath.
            Assert.Equal(Path.GetFullPath(GlobalVars.pathToLegacyTemplate.Replace('\\', '/')), AttachedTemplate(Path.Combine(mapped, "a_StyleMapped.docx")));
            Assert.Equal(original, File.ReadAllBytes(Path.Combine(folder, "a.docx")));
        }

        // ------------------------------------------------------------------ helpers

        /// <summary>The legacy pane (as R2 adds it), its "Open Mapper", and the pane that adds, each
        /// docked in a shown form as the host docks panes.</summary>
        static StyleMappingPane OpenMapper(WordHost word)
        {
            // The mode is set before the legacy pane is built.
            GlobalVars.mode = "legacy";
            LegacyTaskPane legacy = new LegacyTaskPane();
            TestHome.ShowDocked(legacy, 400, 700);
            Ui.Press(legacy, "buttonStyleMapping");
            // The mapper is taken to be the last pane added to the host's collection.
            var pane = word.Panes[word.Panes.Count - 1];
            Assert.Equal("Style Mapper", pane.Title);
            Assert.True(pane.Visible);
            // Docking it in a shown form creates and shows its controls, so Ui.Find and Ui.Press
            // can reach them.
            TestHome.ShowDocked(pane.Control, 400, 700);
            return (StyleMappingPane)pane.Control;
        }

        static void SavePair(StyleMappingPane pane, string old, string neu)
        {
            Ui.Find<TextBox>(pane, "textBoxExistingStyle").Text = old;
            Ui.Find<TextBox>(pane, "textBoxNewStyle").Text = neu;
            Ui.Press(pane, "buttonSetStyle");
            // Waits until the new-style box is emptied, which is taken as the sign that the save
            // and any question it asked have finished.
            Ui.WaitUntil(() => Ui.Find<TextBox>(pane, "textBoxNewStyle").Text == "");
        }

        static string[][] Rows(StyleMappingPane pane)
        {
            // Each row becomes the pair [old style, new style] from its first two subitems.
            return Ui.Find<ListView>(pane, "listViewMappedStyles").Items.Cast<ListViewItem>()
                .Select(i => new[] { i.SubItems[0].Text, i.SubItems[1].Text }).ToArray();
        }

        static string MapOf(string old)
        {
            // Single throws if the file holds no mapping or more than one mapping for old.
            return XDocument.Load(GlobalVars.pathToStyleMapper).Descendants("style")
                .Where(s => s.Element("old").Value == old).Select(s => s.Element("new").Value).Single();
        }

        static void StringAssert(string text, params string[] parts)
        {
            // A null text fails here, which is clearer than failing inside Contains.
            Assert.NotNull(text);
            foreach (string p in parts) Assert.Contains(p, text);
        }

        /// <summary>A .docx of (style, text) pairs; each style a custom paragraph style of its own.</summary>
        static void MakeDocx(string path, params string[] styleAndText)
        {
            using (WordprocessingDocument pkg = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = pkg.AddMainDocumentPart();
                // Every custom style is based on this default Normal style.
                W.Styles styles = new W.Styles(new W.Style(new W.StyleName { Val = "Normal" }) { Type = W.StyleValues.Paragraph, StyleId = "Normal", Default = true });
                W.Body body = new W.Body();
                for (int i = 0; i < styleAndText.Length; i += 2)
                {
                    // The style id is the name without spaces; for example "My Heading" becomes
                    // "MyHeading".
                    string id = styleAndText[i].Replace(" ", "");
                    // A repeated style is added only once; b.docx's single "My Body" and a second
                    // "My Body" in a list would share one definition.
                    if (!styles.Elements<W.Style>().Any(s => s.StyleId == id))
                        styles.Append(new W.Style(new W.StyleName { Val = styleAndText[i] }, new W.BasedOn { Val = "Normal" }) { Type = W.StyleValues.Paragraph, StyleId = id, CustomStyle = true });
                    body.Append(new W.Paragraph(new W.ParagraphProperties(new W.ParagraphStyleId { Val = id }), new W.Run(new W.Text(styleAndText[i + 1]))));
                }
                main.Document = new W.Document(body);
                main.AddNewPart<StyleDefinitionsPart>().Styles = styles;
            }
        }

        /// <summary>The style name (w:name) of each body paragraph.</summary>
        static string[] ParaStyles(string path)
        {
            using (WordprocessingDocument pkg = WordprocessingDocument.Open(path, false))
            {
                MainDocumentPart main = pkg.MainDocumentPart;
                // Maps each style id to its w:name, so paragraphs can be reported by display name.
                // A paragraph with an unknown id or without a style makes the lookup throw.
                Dictionary<string, string> names = main.StyleDefinitionsPart.Styles.Elements<W.Style>().ToDictionary(s => s.StyleId.Value, s => s.StyleName.Val.Value);
                return main.Document.Body.Elements<W.Paragraph>()
                    .Select(p => names[p.ParagraphProperties.ParagraphStyleId.Val.Value]).ToArray();
            }
        }

        /// <summary>The local path of the template the document's settings name.</summary>
        static string AttachedTemplate(string path)
        {
            using (WordprocessingDocument pkg = WordprocessingDocument.Open(path, false))
            {
                DocumentSettingsPart settings = pkg.MainDocumentPart.DocumentSettingsPart;
                // The w:attachedTemplate r:id names an external relationship, and its URI's
                // LocalPath turns the file URI into a path.
                string id = settings.Settings.GetFirstChild<W.AttachedTemplate>().Id.Value;
                return settings.ExternalRelationships.Single(r => r.Id == id).Uri.LocalPath;
            }
        }
    }
}
