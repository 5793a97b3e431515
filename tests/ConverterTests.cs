/*
 * Writes Word documents from short "Style: text" entries, runs the legacy conversion and checks
 * the structure of the S1000D modules it writes. Each test calls Build, or Start with its own
 * Ui.Run block, and then reads the XML back. Build goes through Start (fresh home, DMRL, schema
 * setting), then Open (docx, table and emphasis rewriting, Word styles), then the test's tag
 * callback, then RunAndBuild. It returns the procedural and descriptive files in a fixed order.
 * Outline, Rows and Marked reduce the written XML to strings, so one assertion can check a whole
 * tree, a table body or mixed content.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using S1000Dconverter;
using Xunit;
using static Tests.LegacyTests;
using static Tests.TestHome;
using W = DocumentFormat.OpenXml.Wordprocessing;
using Word = Microsoft.Office.Interop.Word;

namespace Tests
{
    /// <summary>
    /// The rules the conversion (S1000DTagging and the 2.3-to-4.2 XSLT) rests on, through the legacy
    /// build as the program joins it: a document written with OpenXml, the S1000D styles of the
    /// workbench, DM containers tagged in the pane, then Run and the build pass behind the page-credit
    /// check (LegacyTests.RunAndBuild). Each test asserts on the XML written.
    /// </summary>
    public class ConverterTests
    {
        [Fact]
        public void Descriptive_TitlesNestLevelsTextBeforeTheFirstTitleIsUntitledAndNotesPrecedeTheirText()
        {
            // One descriptive module (dm[1]). The first entry has no title before it, and the NOTE
            // sits between the Motor title and its text.
            XDocument[] dm = Build("S1000D 2.3 XML", 1, (pane, doc) => Container(pane, doc, "Read", "The valve", "radioButtonDescriptive", 1),
                "ParaText: Read this first.", "Para0 Title: Pump", "ParaText: The pump moves fuel.", "SubPara1 Title: Motor",
                "NOTE: Keep the motor dry.", "ParaText: The motor drives the pump.", "SubPara2 Title: Brushes", "ParaText: The brushes wear.",
                "Para0 Title: Valve", "ParaText: The valve opens.");

            XElement descript = dm[1].Descendants("descript").Single();
            // The leading "Read this first." becomes a para0 holding only a para. Each "Para0
            // Title" opens a new para0. SubPara1 and SubPara2 nest one level deeper each.
            Assert.Equal("descript(para0(para) para0(title para subpara1(title note(para) para subpara2(title para))) para0(title para))", Outline(descript));
            // For the untitled para0 the first child is its para. For the others it is the title,
            // so the untitled text shows up beside the titles.
            Assert.Equal(new[] { "Read this first.", "Pump", "Valve" }, descript.Elements("para0").Select(p => p.Elements().First().Value).ToArray());
            XElement motor = descript.Descendants("subpara1").Single();
            // XElement.Value joins all descendant text, so subpara2 reads as its title and para
            // run together: "Brushes" + "The brushes wear.".
            Assert.Equal(new[] { "Motor", "Keep the motor dry.", "The motor drives the pump.", "BrushesThe brushes wear." }, motor.Elements().Select(e => e.Value).ToArray());
        }

        [Fact]
        public void Procedural_StepsNestTakeTheirTitleNoticesLeadTheNextStepAndListsNestInThePara()
        {
            XDocument[] dm = Build("S1000D 2.3 XML", 1, (pane, doc) =>
                {
                    // This is set on the Word document before tagging. It makes "Washers" a
                    // second-level list item, which the outline below expects nested inside the
                    // first item.
                    doc.Paragraphs.First(p => p.Range.Text.StartsWith("Washers")).Range.ListFormat.ListLevelNumber = 2;
                    Container(pane, doc, "Preparation", "Clean", "radioButtonProcedural", 0);
                },
                "Step Title: Preparation", "Step1: Open the panel.", "Step2: Disconnect the plug.", "Step2: Remove the cover.",
                "WARNING: Fuel is toxic.", "CAUTION: Parts are hot.", "NOTE: Use gloves.", "Step1: Remove these parts:",
                "RandList: Bolts", "RandList: Washers", "RandList: Nuts", "Step1: Clean the area.");

            // The three notices come before the para of the step that follows them. They do not
            // end up in the Step2 above. The list sits inside that step's para, with the level-2
            // item as a randlist within the first item.
            XElement mainfunc = dm[0].Descendants("mainfunc").Single();
            Assert.Equal("mainfunc(step1(title para step2(para) step2(para)) step1(warning(para) caution(para) note(para) para(randlist(item(randlist(item)) item))) step1(para))",
                Outline(mainfunc));
            XElement[] steps = mainfunc.Elements("step1").ToArray();
            Assert.Equal("Preparation", steps[0].Element("title").Value);
            // The last value is the para with its list. The item texts "Bolts", "Washers" and
            // "Nuts" are concatenated after the para text.
            Assert.Equal(new[] { "Fuel is toxic.", "Parts are hot.", "Use gloves.", "Remove these parts:BoltsWashersNuts" }, steps[1].Elements().Select(e => e.Value).ToArray());
            // In document order the last randlist is the nested one, so it holds only the level-2
            // item.
            Assert.Equal("Washers", steps[1].Descendants("randlist").Last().Value);
        }

        [Fact]
        public void Procedural_ReqCondAndCloseUpParagraphsBecomeThe4xRequirementGroupsIn41Too()
        {
            // The 4.1 schema is chosen here while 4.x element names are asserted, so the
            // requirement groups must appear in 4.1 as well.
            XDocument[] dm = Build("S1000D 4.1 XML", 1, (pane, doc) => Container(pane, doc, "Aircraft", "Panel", "radioButtonProcedural", 0),
                "Req Conds <reqcond>: Aircraft on jacks.", "Req Conds <reqcond>: Power off.", "Step1: Remove the pump.",
                "Close Up <closereq>: Panel closed.");

            Assert.Contains("S1000D_4-1", SchemaLocation(dm[0]));
            XElement procedure = dm[0].Descendants("procedure").Single();
            // Each "Req Conds" paragraph becomes its own reqCondNoRef, in document order, under a
            // single reqCondGroup.
            Assert.Equal(new[] { "Aircraft on jacks.", "Power off." },
                procedure.Element("preliminaryRqmts").Element("reqCondGroup").Elements("reqCondNoRef").Select(c => c.Element("reqCond").Value).ToArray());
            Assert.Equal("Remove the pump.", procedure.Element("mainProcedure").Elements("proceduralStep").Single().Value);
            Assert.Equal("Panel closed.", procedure.Element("closeRqmts").Descendants("reqCond").Single().Value);
        }

        [Fact]
        public void Tables_TakeTheTitleBeforeThemAnIdInTurnAndTheFirstRowAsHeading()
        {
            // The first table follows a "Table Title" entry. The second has no title entry in
            // front of it.
            XDocument[] dm = Build("S1000D 2.3 XML", 1, (pane, doc) => Container(pane, doc, "Torques", "End", "radioButtonDescriptive", 1),
                "Para0 Title: Torques", "Table Title: Bolt torques", "[table Bolt|Torque/M6|10 Nm/M8|24 Nm]", "ParaText: Use a wrench.",
                "[table Size|Tool/M6|10 mm]", "ParaText: End.");

            XElement[] tables = dm[1].Descendants("table").ToArray();
            // Table ids count up in document order within the module: tab-0001, then tab-0002.
            Assert.Equal(new[] { "tab-0001", "tab-0002" }, tables.Select(t => (string)t.Attribute("id")).ToArray());
            Assert.True(tables.All(t => t.Parent.Name == "para0"));
            Assert.Equal("Bolt torques", tables[0].Element("title").Value);
            // There is no title entry before the second table, so no title element is expected.
            Assert.Null(tables[1].Element("title"));
            XElement tgroup = tables[0].Element("tgroup");
            // cols equals the cell count per row. Every test row has two cells.
            Assert.Equal("2", (string)tgroup.Attribute("cols"));
            // Only the first row, "Bolt|Torque", goes to thead. The remaining two rows go to
            // tbody.
            Assert.Equal(new[] { "Bolt|Torque" }, Rows(tgroup.Element("thead")));
            Assert.Equal(new[] { "M6|10 Nm", "M8|24 Nm" }, Rows(tgroup.Element("tbody")));
            Assert.Equal(new[] { "Size|Tool" }, Rows(tables[1].Element("tgroup").Element("thead")));
        }

        [Fact]
        public void Figures_NumberPerModuleTakeTheirLegendCarryTheIcnOnAcrossModulesAndDeclareTheirEntities()
        {
            // Two modules are built. In the procedural one the legend follows the picture. In the
            // descriptive one the legend sits between the figure title and the picture.
            XDocument[] dm = Build("S1000D 2.3 XML", 2, (pane, doc) =>
                {
                    Container(pane, doc, "Remove", "Discard", "radioButtonProcedural", 0);
                    Container(pane, doc, "About", "It turns", "radioButtonDescriptive", 1);
                },
                "Step1: Remove the pump.", "Figure Title: Pump", "[picture]", "Legend: 1 Bolt", "Step1: Discard the pump.",
                "Para0 Title: About the motor", "ParaText: The motor is small.", "Figure Title: Motor", "Legend: 2 Brush", "[picture]", "ParaText: It turns.");

            XElement pump = dm[0].Descendants("figure").Single(), motor = dm[1].Descendants("figure").Single();
            // Figure ids restart in each module, so both figures are fig-0001.
            Assert.Equal(new[] { "fig-0001", "fig-0001" }, new[] { pump, motor }.Select(f => (string)f.Attribute("id")).ToArray());
            Assert.Equal(new[] { "Pump", "Motor" }, new[] { pump, motor }.Select(f => f.Element("title").Value).ToArray());
            // A legend after the picture, or (descriptive) between its title and the picture, is the figure's.
            Assert.Equal(new[] { "figure(title graphic legend(para))", "figure(title graphic legend(para))" }, new[] { pump, motor }.Select(Outline).ToArray());
            Assert.Equal(new[] { "1 Bolt", "2 Brush" }, new[] { pump, motor }.Select(f => f.Element("legend").Value).ToArray());
            string[] boards = new[] { pump, motor }.Select(f => (string)f.Element("graphic").Attribute("boardno")).ToArray();
            // The ICN sequence number carries on across modules: 00001 in the first module, 00002
            // in the second.
            Assert.Equal("ICN-AB-A-001000-A-A1234-00001-A-01-01", boards[0]);
            Assert.Equal("ICN-AB-A-001000-A-A1234-00002-A-01-01", boards[1]);
            Assert.True(boards.All(b => File.Exists(Path.Combine(GlobalVars.pathToOutput, b + ".png"))));
            // Two ICNs were used (1 and 2), so the templates file's next available number is left
            // at 3.
            Assert.Equal("3", XDocument.Load(GlobalVars.pathToTemplates).Descendants("icnnextavailablenumber").Single().Value);
            string subset = dm[0].DocumentType.InternalSubset;
            Assert.Contains("<!ENTITY " + boards[0] + " SYSTEM \"" + boards[0] + ".png\" NDATA png>", subset);
            Assert.Contains("<!NOTATION png SYSTEM \"png\">", subset);
            // The procedural module's internal subset declares only its own figure's ICN, not the
            // one used in the descriptive module.
            Assert.DoesNotContain(boards[1], subset);
        }

        [Fact]
        public void Figures_WithCgmRefsDeclareCgmEntitiesIn42AndStillExportThePng()
        {
            // The CGM option is checked in the pane before the container is tagged and the build
            // runs.
            XDocument[] dm = Build("S1000D 4.2 XML", 1, (pane, doc) =>
                {
                    Ui.Find<CheckBox>(pane, "checkBoxGraphicRefsToCGM").Checked = true;
                    Container(pane, doc, "Remove", "Discard", "radioButtonProcedural", 0);
                },
                "Step1: Remove the pump.", "Figure Title: Pump", "[picture]", "Step1: Discard the pump.");

            // In 4.2 the ICN is read from infoEntityIdent, where the 2.3 test reads it from
            // boardno.
            string icn = (string)dm[0].Descendants("graphic").Single().Attribute("infoEntityIdent");
            string subset = dm[0].DocumentType.InternalSubset;
            Assert.Contains("<!ENTITY " + icn + " SYSTEM \"" + icn + ".cgm\" NDATA cgm>", subset);
            Assert.Contains("<!NOTATION cgm SYSTEM \"cgm\">", subset);
            // With CGM references on, no png entity or notation is declared.
            Assert.DoesNotContain("NDATA png", subset);
            // Even so, the picture is still exported as a png next to the module.
            Assert.True(File.Exists(Path.Combine(GlobalVars.pathToOutput, icn + ".png")));
        }

        [Fact]
        public void Emphasis_BoldAndItalicRunsBecomeEm01AndEm02NeverAcrossAReferenceAndOnlyWhenAsked()
        {
            // This test calls Start directly, not Build, because it builds the same Word document
            // twice with different pane settings.
            Start("S1000D 4.2 XML");
            XDocument dm42 = null, dm23 = null;
            Ui.Run(() =>
            {
                Word.Document doc;
                // "(Figure 1)" sits inside the bold span, so the figure reference made below cuts
                // through bold text.
                LegacyTaskPane pane = Open(out doc, "Step Title: Preparation", "Step1: Check the {b:pressure} and the {i:flow} of {bi:fuel}.",
                    "NOTE: Use {b:new} seals.", "Step1: Remove {b:the pump (Figure 1) now}.");
                Container(pane, doc, "Preparation", "Remove", "radioButtonProcedural", 0);
                // The FigureRefForm handler is set up before the double click on "Figure Ref". It
                // fills figure number 1 and an empty item number, then presses OK.
                SelectText(doc, "Figure 1");
                Ui.WhenForm("FigureRefForm", f =>
                {
                    Ui.Find<Control>(f, "TextBoxFigNo").Text = "1";
                    Ui.Find<Control>(f, "TextBoxFigItemNo").Text = "";
                    Ui.Press(f, "ButtonOK");
                });
                DoubleClick(pane, "Figure Ref");
                Ui.Find<CheckBox>(pane, "checkBoxAutoConvertBoldItalic").Checked = true;
                dm42 = RunAndBuild(pane, doc, new List<string>(), false, 1);

                // The second build turns auto-conversion off, allows overwriting and switches the
                // schema to 2.3. Its result is expected to carry no emphasis.
                Ui.Find<CheckBox>(pane, "checkBoxAutoConvertBoldItalic").Checked = false;
                Ui.Find<CheckBox>(pane, "checkBoxOverWritePreviousBuilds").Checked = true;
                Setting("defaultSchema", "S1000D 2.3 XML");
                dm23 = RunAndBuild(pane, doc, new List<string>(), false, 1);
            }, 120);

            XElement[] steps = dm42.Descendants("proceduralStep").ToArray();
            Assert.Equal("Preparation", Marked(steps[0].Element("title")));
            // "{bi:fuel}" becomes em01 wrapping em02, so bold is the outer emphasis.
            Assert.Equal("Check the [em01:pressure] and the [em02:flow] of [em01:[em02:fuel]].", Marked(steps[0].Element("para")));
            // The internalRef splits the bold run into two em01 spans. No emphasis encloses the
            // reference.
            Assert.Equal("Remove [em01:the pump (]<fig-0001>[em01:) now].", Marked(steps[1].Element("para")));
            // Bold or italic throughout, as their styles make titles and notes, is not emphasis.
            Assert.Equal("Use [em01:new] seals.", Marked(steps[1].Element("note").Element("notePara")));

            Assert.Empty(dm23.Descendants("emphasis"));
            // With conversion off, the bold and italic text is left as plain text.
            Assert.Equal("Check the pressure and the flow of fuel.", dm23.Descendants("step1").First().Element("para").Value);
        }

        // ------------------------------------------------------------------ helpers

        /// <summary>A fresh home with LegacyTests' DMRL (row 0 procedural 520, row 1 descriptive
        /// 040) and that project schema.</summary>
        static void Start(string schema)
        {
            TestHome.Fresh();
            WriteDmrl();
            Setting("defaultSchema", schema);
        }

        /// <summary>Start, Open, tag (containers, pane options), Run and build; the procedural
        /// and the descriptive module written (null where none).</summary>
        static XDocument[] Build(string schema, int modules, Action<LegacyTaskPane, Word.Document> tag, params string[] entries)
        {
            // Every test that goes through Build gets a fresh home, the DMRL and the requested
            // schema setting.
            Start(schema);
            Ui.Run(() =>
            {
                Word.Document doc;
                LegacyTaskPane pane = Open(out doc, entries);
                tag(pane, doc);
                RunAndBuild(pane, doc, new List<string>(), false, modules);
            }, 120);
            // The array is ordered [procedural, descriptive]. A module that was not written gives
            // null, so a one-module build leaves one slot empty.
            return new[] { Dmc, DescDmc }.Select(d => Path.Combine(GlobalVars.pathToOutput, d + "_001-00_EN-US.xml"))
                .Select(f => File.Exists(f) ? XDocument.Load(f) : null).ToArray();
        }

        /// <summary>Inside Ui.Run: the entries as a .docx (LegacyTests.Docx, then in the package
        /// "{b:..}", "{i:..}", "{bi:..}" as bold/italic runs and "[table a|b/c|d]" as a table, rows
        /// split at "/"), opened in Word with the workbench started, and each "Style: text" entry
        /// given the style "S1000D Style".</summary>
        static LegacyTaskPane Open(out Word.Document doc, params string[] entries)
        {
            // The style prefix is cut off, so "Para0 Title: Pump" becomes "Pump". Entries starting
            // with "[" (tables, "[picture]") are kept whole.
            string[] texts = entries.Select(e => e.StartsWith("[") ? e : e.Substring(e.IndexOf(": ") + 2)).ToArray();
            string path = Docx("manual", texts);
            using (WordprocessingDocument pkg = WordprocessingDocument.Open(path, true))
            {
                // ToList takes a snapshot of the body, so the loop can insert tables and remove
                // paragraphs without changing what it is walking.
                foreach (W.Paragraph p in pkg.MainDocumentPart.Document.Body.Elements<W.Paragraph>().ToList())
                {
                    string text = p.InnerText;
                    if (text.StartsWith("[table "))
                    {
                        // For example, "[table Bolt|Torque/M6|10 Nm/M8|24 Nm]" loses its first 7
                        // characters ("[table ") and the "]". It is then split at "/" into 3 rows
                        // and each row at "|" into 2 cells.
                        p.InsertAfterSelf(new W.Table(text.Substring(7).TrimEnd(']').Split('/').Select(r => new W.TableRow(
                            r.Split('|').Select(c => new W.TableCell(new W.Paragraph(new W.Run(new W.Text(c))))).ToArray())).ToArray()));
                        // The table has already been inserted after the placeholder paragraph, so
                        // removing the paragraph leaves only the table.
                        p.Remove();
                    }
                    else if (text.Contains("{"))
                    {
                        p.RemoveAllChildren<W.Run>();
                        // Because the pattern has a capturing group, Split keeps the markers. For
                        // example, "Check the {b:pressure} and" gives "Check the ",
                        // "{b:pressure}", " and". Empty pieces appear when a marker opens or
                        // closes the text, and they are dropped.
                        foreach (string part in Regex.Split(text, "({b?i?:[^}]*})").Where(s => s != ""))
                        {
                            // "{bi:fuel}" gives groups "b", "i" and "fuel". Plain pieces fail to
                            // match and are written as they are.
                            Match m = Regex.Match(part, "^{(b?)(i?):(.*)}$");
                            // Preserve keeps the leading and trailing spaces of pieces such as "
                            // and the ", which would otherwise be lost between runs.
                            W.Run run = new W.Run(new W.RunProperties(), new W.Text(m.Success ? m.Groups[3].Value : part) { Space = SpaceProcessingModeValues.Preserve });
                            if (m.Success && m.Groups[1].Value != "") run.RunProperties.Append(new W.Bold());
                            if (m.Success && m.Groups[2].Value != "") run.RunProperties.Append(new W.Italic());
                            p.Append(run);
                        }
                    }
                }
            }
            LegacyTaskPane pane = Workbench(path, out doc);
            for (int i = 0; i < entries.Length; i++)
            {
                // Markers are stripped again so the text matches the paragraph as Word holds it
                // after the runs were rebuilt. The style is "S1000D " plus the prefix, for example
                // "S1000D Step1".
                if (!entries[i].StartsWith("[")) SetStyle(doc, Regex.Replace(texts[i], "{b?i?:([^}]*)}", "$1"), "S1000D " + entries[i].Substring(0, entries[i].IndexOf(": ")));
            }
            return pane;
        }

        /// <summary>The element names as a tree: name(children), text left out.</summary>
        static string Outline(XElement e)
        {
            // A leaf returns just its name. A para0 with a title and a para gives "para0(title
            // para)", built by recursion over the children.
            return e.HasElements ? e.Name + "(" + string.Join(" ", e.Elements().Select(Outline)) + ")" : e.Name.ToString();
        }

        /// <summary>Each row's entries, joined with "|".</summary>
        static string[] Rows(XElement rows)
        {
            // A row with entries "M6" and "10 Nm" gives "M6|10 Nm". Anything in the element other
            // than rows and entries is ignored.
            return rows.Elements("row").Select(r => string.Join("|", r.Elements("entry").Select(c => c.Value))).ToArray();
        }

        /// <summary>Mixed content with emphasis as [type:content] and internalRef as &lt;id&gt;.</summary>
        static string Marked(XElement e)
        {
            // Text is kept as it is. Emphasis with type em01 around "new" gives "[em01:new]", and
            // an internalRef to fig-0001 gives "<fig-0001>". Any other element contributes only
            // its marked content, without its name.
            return string.Concat(e.Nodes().Select(n => n is XText ? ((XText)n).Value
                : ((XElement)n).Name == "emphasis" ? "[" + (string)((XElement)n).Attribute("emphasisType") + ":" + Marked((XElement)n) + "]"
                : ((XElement)n).Name == "internalRef" ? "<" + (string)((XElement)n).Attribute("internalRefId") + ">" : Marked((XElement)n)));
        }
    }
}
