/*
 * Drives the add-in's new data module workflow end to end against a live Word: each test resets
 * the test home, starts Word, fills NewDMform, docks the pane the form adds, then works the
 * document through the pane's list entries and the dialogs they open. Dialogs and message boxes
 * are answered by handlers registered with Ui.WhenForm and Ui.WhenMessageBox, and each handler
 * must be registered before the press or double-click that opens its dialog. Word work runs inside
 * Ui.Run bodies, and checks on the built XML, the validation file and the Output folder follow
 * once a body returns. Generation tests save and close the document, may edit its package with the
 * Open XML SDK, then reopen it through "Continue Saved Document" before pressing "Generate
 * S1000D". Settings written with Setting point the add-in at the CIR and DMRL files built here and
 * are reread by Begin or ReadSettings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Office.Tools;
using S1000Dconverter;
using Xunit;
using static Tests.TestHome;
using W = DocumentFormat.OpenXml.Wordprocessing;
using Word = Microsoft.Office.Interop.Word;

namespace Tests
{
    /// <summary>
    /// New data module jobs N1-N13: NewDMform and the "S1000D" pane (NewDMTaskPane), created
    /// directly as the ribbon does after its licence check.
    /// </summary>
    public class NewDMTests
    {
        /// <summary>
        /// The eleven codes of the test module, in the order WriteDmrl stores them as modelic, sdc,
        /// chapnum, section, subsect, subject, discode, discodev, incode, incodev and itemloc. Fill
        /// writes them into the boxes named by CodeBoxes at the same index.
        /// </summary>
        static readonly string[] Codes = { "ABC", "A", "29", "1", "0", "05", "01", "A", "040", "A", "A" };
        /// <summary>
        /// The code Codes gives when section and subsect ("1" and "0") run together as "10",
        /// discode and discodev as "01A", and incode and incodev as "040A", with every other code
        /// joined by '-'. It names both the saved document and the built XML file.
        /// </summary>
        const string Dmc = "DMC-ABC-A-29-10-05-01A-040A-A";
        /// <summary>
        /// The DMRL's second record and the module referenced by the DM Ref tests. A plain '-' join
        /// after "DMC-" is the code those tests expect, for example
        /// "DMC-XYZ-B-32-4-1-10-00-B-520-B-C".
        /// </summary>
        static readonly string[] OtherCodes = { "XYZ", "B", "32", "4", "1", "10", "00", "B", "520", "B", "C" };

        /// <summary>
        /// OK on a filled procedural form saves the docx under Output as DMC, techname and
        /// infoname. The document opens with six tables, the names in their content controls and
        /// the DMC in the second story range, and its pane is shown with the procedural entries and
        /// the Generate button.
        /// </summary>
        [Fact]
        public void N1_OkMakesTheDocumentFromTheTemplateFillsItAndShowsThePane()
        {
            TestHome.Fresh();
            Procedural((word, pane, doc) =>
            {
                string path = Path.Combine(TestHome.Solrazo, "Output", Dmc + "_Hydraulic pump-Removal.docx");
                // doc.FullName is an absolute path, so the expected path is normalised with
                // GetFullPath before the comparison.
                Assert.Equal(Path.GetFullPath(path), doc.FullName);
                Assert.True(File.Exists(path));
                Assert.Equal(6, doc.Tables.Count);
                Assert.Equal("Hydraulic pump", Control(doc, "TechName").Range.Text);
                Assert.Equal("Removal", Control(doc, "InfoName").Range.Text);
                Word.Range header = doc.StoryRanges.Skip(1).First();
                // The story's text ends in a paragraph mark, which is trimmed before it is
                // compared with the DMC.
                Assert.Equal(Dmc, header.Text.TrimEnd('\r'));
                Assert.Equal("newProc", GlobalVars.mode);
                // Only one pane exists at this point, so index 0 is the pane the form added.
                CustomTaskPane shown = word.Panes[0];
                Assert.True(shown.Visible);
                Assert.Equal("S1000D", shown.Title);
                Assert.Same(pane, shown.Control);
                Assert.Contains("Add Tool", Items(pane));
                Assert.Equal("Generate S1000D", Ui.Find<Button>(pane, "buttonGo").Text);
            });
        }

        /// <summary>
        /// Two required-field checks. The first has an empty infoname and the second has the code
        /// at index 4 blanked. Each press raises its own message, and the form stays open with no
        /// pane added.
        /// </summary>
        [Fact]
        public void N1_AnEmptyFieldStopsWithItsMessage()
        {
            TestHome.Fresh();
            List<string> said = new List<string>();
            Ui.Run(() =>
            {
                WordHost word = Begin();
                NewDMform form = ShowForm();
                Fill(form, "Hydraulic pump", "", Codes);
                // One handler is registered for each press, since each failing press raises one
                // box.
                Ui.WhenMessageBox(said.Add);
                Ui.Press(form, "ButtonOK");
                // The names are restored and only the fifth code is emptied, so this press fails
                // on the code check rather than on the names.
                Fill(form, "Hydraulic pump", "Removal", Codes.Select((c, i) => i == 4 ? "" : c).ToArray());
                Ui.WhenMessageBox(said.Add);
                Ui.Press(form, "ButtonOK");
                Assert.True(form.Visible);
                // A failing check adds no pane, so the pane count stays at zero.
                Assert.Equal(0, word.Panes.Count);
                form.Close();
            });
            Assert.Equal(new[] { "Please add a techname and Infoname", "Please the Data Module Code values or pick from the DMRL" }, said);
        }

        [Fact]
        public void N1_AFailedSaveIsToldAndTheDocumentStillGetsItsPaneAndCodes()
        {
            TestHome.Fresh();
            // A directory created at the exact path of the docx makes the save fail. The add-in
            // reports this, yet the document it made still receives its infoname control and the
            // DMC in its second story.
            Directory.CreateDirectory(Path.Combine(TestHome.Solrazo, "Output", Dmc + "_Hydraulic pump-Description.docx"));
            string said = null;
            Ui.Run(() =>
            {
                WordHost word = Begin();
                Ui.WhenMessageBox(m => said = m);
                NewDM(word, "CheckBoxDescriptive", "Hydraulic pump", "Description");
                Word.Document doc = word.App.ActiveDocument;
                Assert.Equal("Description", Control(doc, "InfoName").Range.Text);
                Assert.Equal(Dmc, doc.StoryRanges.Skip(1).First().Text.TrimEnd('\r'));
            });
            Assert.Equal("Could not save file to Output directory. Does this file already exist?", said);
        }

        [Fact]
        public void N2_PickFromDmrlFillsTheFieldsFromTheChosenRecord()
        {
            TestHome.Fresh();
            // The DMRL holds two records, Codes first and OtherCodes second, so picking row 1 must
            // fill every field from OtherCodes.
            Setting("dmrl", WriteDmrl());
            Ui.Run(() =>
            {
                Begin();
                NewDMform form = ShowForm();
                // The picker opens from the press below, so its handler is registered first.
                Ui.WhenForm("DMRLpicker", PickSecondRecord);
                Ui.Press(form, "ButtonDMRLPicker");
                // Every code box, read in CodeBoxes order, must equal OtherCodes.
                Assert.Equal(OtherCodes, CodeBoxes.Select(b => Ui.Find<Control>(form, b).Text).ToArray());
                Assert.Equal("Main gear", Ui.Find<Control>(form, "textBoxTechName").Text);
                Assert.Equal("Install", Ui.Find<Control>(form, "textBoxInfoName").Text);
                form.Close();
            });
        }

        /// <summary>
        /// Double-clicking the info-code grid row whose first cell reads "520" fills the info code
        /// and the name the list gives for that code.
        /// </summary>
        [Fact]
        public void N3_InfoCodesFillsInfoCodeAndName()
        {
            TestHome.Fresh();
            Ui.Run(() =>
            {
                Begin();
                NewDMform form = ShowForm();
                Ui.WhenForm("infoCodeForm", f =>
                {
                    DataGridView grid = Ui.Find<DataGridView>(f, "dataGridViewInfoCodes");
                    // The row is found by its value rather than by its position, so a change in
                    // the list's order does not matter. First throws if "520" is absent.
                    int row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "520").Index;
                    // The grid's protected OnCellDoubleClick is raised for column 0 of that row,
                    // as a double-click on the cell would raise it.
                    Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, row));
                });
                Ui.Press(form, "ButtonShowInfoCodes");
                Assert.Equal("520", Ui.Find<Control>(form, "TextBoxInfoCode").Text);
                Assert.Equal("Remove procedure", Ui.Find<Control>(form, "textBoxInfoName").Text);
                form.Close();
            });
        }

        [Fact]
        public void N4_ContinueSavedDocumentOpensThePaneForItsType()
        {
            TestHome.Fresh();
            string saved = Path.Combine(TestHome.Home, "saved.docx");
            Ui.Run(() =>
            {
                // A separate Word.Application makes a document straight from the descriptive
                // template, then saves and closes it before the test host opens the saved file.
                Word.Application app = new Word.Application();
                object template = Path.Combine(TestHome.Solrazo, "WordTemplates", "DescriptiveTemplate.dotm");
                Word.Document made = app.Documents.Add(ref template, Type.Missing, Type.Missing, Type.Missing);
                made.SaveAs2(saved);
                made.Close();

                WordHost word = WordHost.Start(saved);
                // The settings are reread, as Begin does after starting Word.
                ReadSettings();
                NewDMform form = ShowForm();
                // Continue reads the module type from the open document. Descriptive gives the
                // mode "newDesc" and a pane that offers "Para Ref" but not "Add Tool".
                Ui.Press(form, "ButtonContinueWithOpenDocument");
                Assert.False(form.Visible);
                Assert.Equal("newDesc", GlobalVars.mode);
                Assert.True(word.Panes[0].Visible);
                NewDMTaskPane pane = (NewDMTaskPane)word.Panes[0].Control;
                Assert.Contains("Para Ref", Items(pane));
                Assert.DoesNotContain("Add Tool", Items(pane));
            });
        }

        [Fact]
        public void N5_AddToolSupplySpareFillsTablesThreeFourFiveAddingRows()
        {
            TestHome.Fresh();
            // The tool CIR has two toolSpec entries, which become picker rows 0 and 1. The supply
            // CIR and the spare CIR have one entry each.
            Setting("toolCir", WriteXml("tools.xml", new XElement("dmodule", new XElement("content", new XElement("commonRepository", new XElement("toolRepository",
                Tool("Torque wrench", "TW-100", "K0378"), Tool("Socket set", "SS-20", "K0379")))))));
            Setting("supplyCir", WriteXml("supplies.xml", new XElement("dmodule", new XElement("supplySpec",
                new XElement("supplyIdent", new XAttribute("supplyNumber", "S-7")), new XElement("name", "Grease"),
                new XElement("enterpriseRef", new XAttribute("manufacturerCodeValue", "K1000"))))));
            Setting("spareCir", WriteXml("spares.xml", new XElement("dmodule", new XElement("partSpec",
                new XElement("partIdent", new XAttribute("partNumberValue", "P-55"), new XAttribute("manufacturerCodeValue", "K2000")),
                new XElement("descrForPart", "O-ring")))));
            Procedural((word, pane, doc) =>
            {
                // A handler is registered for each picker, just before the entry that opens it.
                // Tools insert both rows, while supply and spare insert row 0.
                Ui.WhenForm("CIRpicker", f => InsertRows(f, 0, 1));
                DoubleClick(pane, "Add Tool");
                Ui.WhenForm("CIRpicker", f => InsertRows(f, 0));
                DoubleClick(pane, "Add Supply");
                Ui.WhenForm("CIRpicker", f => InsertRows(f, 0));
                DoubleClick(pane, "Add Spare");

                // Table 3 ends with its header plus two tool rows, 3 in all. Table 4 keeps its
                // header plus the one supply, 2 in all, so a single insert adds no row.
                Assert.Equal(3, doc.Tables[3].Rows.Count);
                // Rows 2 and 3 are compared after sorting, so the test does not fix which tool
                // lands first. Each row reads name|cage|number.
                Assert.Equal(new[] { "Socket set|K0379|SS-20", "Torque wrench|K0378|TW-100" },
                    new[] { 2, 3 }.Select(r => string.Join("|", Cells(doc.Tables[3], r, 3))).OrderBy(x => x).ToArray());
                Assert.Equal(new[] { "Grease", "K1000", "S-7" }, Cells(doc.Tables[4], 2, 3));
                Assert.Equal(new[] { "O-ring", "K2000", "P-55" }, Cells(doc.Tables[5], 2, 3));
                Assert.Equal(2, doc.Tables[4].Rows.Count);
            });
        }

        [Fact]
        public void N6_AddWarningAndCautionPutTheCirTextAtTheSelectionInTheirStyles()
        {
            TestHome.Fresh();
            WarningAndCautionCirs();
            Procedural((word, pane, doc) =>
            {
                // Inserting "\r" at the start of the first step splits it, leaving an empty
                // paragraph where the warning and the caution can go.
                StepText(doc, 1, "\r");
                // The position is looked up again before each insert, because the first insert
                // shifts the text.
                AddWarningAndCaution(pane, doc, () => Para(doc, "S1000D Step1").Range.Start);

                Word.Paragraph warning = Para(doc, "S1000D WARNING");
                Assert.Equal("Release the system pressure first.\r", warning.Range.Text);
                Assert.Equal("Do not bend the pipes.\r", Para(doc, "S1000D CAUTION").Range.Text);
                // The warning must land inside the Procedure control, not outside it.
                Assert.True(warning.Range.InRange(Control(doc, "Procedure").Range));
            });
        }

        /// <summary>
        /// Figure 2 with item 5 gives "5, fig-0002" as both the tag and the placeholder of the
        /// inserted control. The figure number is padded to four digits, so "2" becomes "0002".
        /// </summary>
        [Fact]
        public void N7_FigureRefInsertsItsControlAtTheSelection()
        {
            TestHome.Fresh();
            Procedural((word, pane, doc) =>
            {
                Ui.WhenForm("FigureRefForm", f =>
                {
                    Ui.Find<Control>(f, "TextBoxFigNo").Text = "2";
                    Ui.Find<Control>(f, "TextBoxFigItemNo").Text = "5";
                    Ui.Press(f, "ButtonOK");
                });
                Word.ContentControl cc = StepRef(pane, doc, "Remove the pump, see ", "Figure Ref", "Fig Xref");

                Assert.Equal("5, fig-0002", cc.Tag);
                Assert.Equal("5, fig-0002", cc.PlaceholderText.Value);
                Assert.StartsWith("Remove the pump, see 5, fig-0002", Para(doc, "S1000D Step1").Range.Text);
            });
        }

        /// <summary>
        /// Table number 3 gives "tab-0003" as the control's tag and text, placed right after the
        /// typed words.
        /// </summary>
        [Fact]
        public void N8_TableRefInsertsItsControlAtTheSelection()
        {
            TestHome.Fresh();
            Procedural((word, pane, doc) =>
            {
                Ui.WhenForm("TableRefForm", f =>
                {
                    Ui.Find<Control>(f, "TextBoxTableNo").Text = "3";
                    Ui.Press(f, "ButtonOK");
                });
                Word.ContentControl cc = StepRef(pane, doc, "Torques are in ", "Table Ref", "Table Xref");

                Assert.Equal("tab-0003", cc.Tag);
                Assert.StartsWith("Torques are in tab-0003", Para(doc, "S1000D Step1").Range.Text);
            });
        }

        /// <summary>
        /// One supply row typed into table 4 (name in column 1, number in column 3) is the only
        /// resource the picker offers. The control it inserts has the title "sup-0001" and the tag
        /// "Supply", and its text is the name followed by the number in brackets: "Grease (S-7)".
        /// </summary>
        [Fact]
        public void N9_ResourcesRefTagsTheSelectionWithTheChosenItemsId()
        {
            TestHome.Fresh();
            Procedural((word, pane, doc) =>
            {
                CellText(doc, doc.Tables[4].Cell(2, 1), "Grease");
                CellText(doc, doc.Tables[4].Cell(2, 3), "S-7");
                Ui.WhenForm("ResourcePicker", f =>
                {
                    DataGridView grid = Ui.Find<DataGridView>(f, "dataGridViewResourcesSE");
                    Assert.Equal(1, grid.Rows.Count);
                    grid.Rows[0].Selected = true;
                    Ui.Press(f, "buttonSelect");
                });
                Word.ContentControl cc = StepRef(pane, doc, "Apply ", "Resources Ref", "sup-0001");

                Assert.Equal("Supply", cc.Tag);
                Assert.Equal("Grease (S-7)", cc.PlaceholderText.Value);
                Assert.StartsWith("Apply Grease (S-7)", Para(doc, "S1000D Step1").Range.Text);
            });
        }

        [Fact]
        public void N10_DmRefFromTheDmrlInsertsTheReferenceControl()
        {
            TestHome.Fresh();
            Setting("dmrl", WriteDmrl());
            Procedural((word, pane, doc) =>
            {
                // The picker is modal over the form: pressed after this handler returns.
                Ui.WhenForm("RefDMForm", f => f.BeginInvoke(new MethodInvoker(() =>
                {
                    Ui.Press(f, "ButtonDMRLPicker");
                    Ui.Press(f, "ButtonOK");
                })));
                // This handler answers the DMRL picker that the deferred ButtonDMRLPicker press
                // opens. Row 1 is the OtherCodes record.
                Ui.WhenForm("DMRLpicker", PickSecondRecord);
                Word.ContentControl cc = StepRef(pane, doc, "Refer to ", "DM Ref", "RefDM");

                // The control's placeholder carries the second record's dmc text. The global refDM
                // must be left null once the insert is done.
                Assert.Equal("refdm", cc.Tag);
                Assert.Equal("DMC-XYZ-B-32-4-1-10-00-B-520-B-C", cc.PlaceholderText.Value);
                Assert.StartsWith("Refer to DMC-XYZ-B-32-4-1-10-00-B-520-B-C", Para(doc, "S1000D Step1").Range.Text);
                Assert.Null(GlobalVars.refDM);
            });
        }

        [Fact]
        public void N11_StepRefPointsAtAChosenRefMarker()
        {
            TestHome.Fresh();
            Procedural((word, pane, doc) =>
            {
                // This gives two Step1 paragraphs: "Drain the fluid." and "As in ".
                StepText(doc, 1, "Drain the fluid.\rAs in ");
                // The caret sits three characters into the first step, where "Step Ref. Marker"
                // adds Ref_1.
                Caret(doc, Para(doc, "S1000D Step1").Range.Start + 3);
                DoubleClick(pane, "Step Ref. Marker");
                Word.Paragraph second = Para(doc, "S1000D Step1", 2);
                // End - 1 falls before the second paragraph's mark, right after "As in ".
                Caret(doc, second.Range.End - 1);
                Ui.WhenForm("InternalParaRefs", f =>
                {
                    ListBox markers = Ui.Find<ListBox>(f, "listBoxRefMarkers");
                    // Ref_1 is the only marker in the document, so it is the only entry the list
                    // offers.
                    Assert.Equal(new object[] { "Ref_1" }, markers.Items.Cast<object>().ToArray());
                    markers.SelectedIndex = 0;
                    Ui.Press(f, "ButtonOK");
                });
                DoubleClick(pane, "Step Ref");

                Word.ContentControl cc = Control(doc, "StepRef");
                // The step reference's tag carries the marker's number and its placeholder carries
                // the marker's name.
                Assert.Equal("1", cc.Tag);
                Assert.Equal("Ref_1", cc.PlaceholderText.Value);
                Assert.True(cc.Range.InRange(Para(doc, "S1000D Step1", 2).Range));
            });
        }

        [Fact]
        public void N12_RefMarkerGoesAtTheLineStartNumberedInTurn()
        {
            TestHome.Fresh();
            Procedural((word, pane, doc) =>
            {
                // Two Step1 paragraphs are created. Each receives a marker with the caret four
                // characters in.
                StepText(doc, 1, "Drain the fluid.\rRemove the pump.");
                foreach (int n in new[] { 1, 2 })
                {
                    Word.Paragraph step = Para(doc, "S1000D Step1", n);
                    Caret(doc, step.Range.Start + 4);
                    DoubleClick(pane, "Step Ref. Marker");
                }

                Word.ContentControl[] markers = doc.ContentControls.Where(c => c.Title == "RefMarker").ToArray();
                Assert.Equal(new[] { "1", "2" }, markers.Select(c => c.Tag).ToArray());
                Assert.Equal(new[] { "Ref_1", "Ref_2" }, markers.Select(c => c.PlaceholderText.Value).ToArray());
                // The marker lands at the start of its paragraph whatever the caret's offset, and
                // markers are numbered in the order they are added: Ref_1, then Ref_2.
                Assert.StartsWith("Ref_1Drain the fluid.", Para(doc, "S1000D Step1", 1).Range.Text);
                Assert.StartsWith("Ref_2Remove the pump.", Para(doc, "S1000D Step1", 2).Range.Text);
            });
        }

        [Fact]
        public void N13_GenerateBuildsTheProceduralModuleWithItsFigureAndRestoresTheDocument()
        {
            TestHome.Fresh();
            string path = null;
            XDocument dm = null;
            List<string> said = new List<string>();
            Procedural((word, pane, doc) =>
            {
                path = doc.FullName;
                // Row 2, column 1 of table 1 holds the required condition.
                CellText(doc, doc.Tables[1].Cell(2, 1), "Hydraulic system depressurized");
                ToolRow(doc);
                // This makes five Step1 paragraphs: "Loosen the bolts with .", "Remove the pump,
                // see ", "PICTURE", "Hydraulic pump" and "Discard the seal.".
                StepText(doc, 1, "Loosen the bolts with .\rRemove the pump, see \rPICTURE\rHydraulic pump\rDiscard the seal.");
                // The fourth paragraph becomes the figure title, so the third and fourth
                // paragraphs form a figure. The build then gives three proceduralSteps with the
                // figure inside the second.
                SetStyle(Para(doc, "S1000D Step1", 4), "S1000D Figure Title");
                // End - 1 of the second paragraph falls after "see ", before its paragraph mark,
                // which is where the figure ref goes.
                int at = Para(doc, "S1000D Step1", 2).Range.End - 1;
                Caret(doc, at);
                Ui.WhenForm("FigureRefForm", f => { Ui.Find<Control>(f, "TextBoxFigNo").Text = "1"; Ui.Press(f, "ButtonOK"); });
                DoubleClick(pane, "Figure Ref");
                // End - 2 of the first paragraph falls before its "." and after "with ", since End
                // - 1 is the paragraph mark. The resource ref lands there.
                at = Para(doc, "S1000D Step1").Range.End - 2;
                Caret(doc, at);
                // Rows[0] is the tool typed by ToolRow, so the reference points at its id
                // "seq-0001".
                Ui.WhenForm("ResourcePicker", f => { Ui.Find<DataGridView>(f, "dataGridViewResourcesSE").Rows[0].Selected = true; Ui.Press(f, "buttonSelect"); });
                DoubleClick(pane, "Resources Ref");
                // The document is saved and closed so AddPicture can open its package and swap the
                // "PICTURE" text for an image. Continue then reopens it.
                doc.Save();
                doc.Close();
                AddPicture(path, "PICTURE");

                pane = Continue(word, path);
                Ui.WhenMessageBox(said.Add);
                Ui.Press(pane, "buttonGo");
                Assert.Equal(path, word.App.ActiveDocument.FullName);
            });
            // Only one box appears: the validation success message.
            Assert.StartsWith("Word Document Validation Successful!", said.Single());
            Assert.False(File.Exists(path + "_tmp"));
            string output = Path.Combine(TestHome.Solrazo, "Output");
            dm = Built();
            XElement code = dm.Descendants("dmCode").First();
            Assert.Equal("ABC", (string)code.Attribute("modelIdentCode"));
            Assert.Equal("040", (string)code.Attribute("infoCode"));
            Assert.Equal("Hydraulic pump", (string)dm.Descendants("techName").Single());
            Assert.Equal("Removal", (string)dm.Descendants("infoName").Single());
            XElement procedure = dm.Descendants("procedure").Single();
            Assert.Contains("Hydraulic system depressurized", (string)procedure.Element("preliminaryRqmts").Element("reqCondGroup"));
            XElement tool = procedure.Descendants("supportEquipDescr").Single();
            Assert.Equal("seq-0001", (string)tool.Attribute("id"));
            Assert.Equal("Torque wrench", (string)tool.Element("name"));
            List<XElement> steps = procedure.Element("mainProcedure").Elements("proceduralStep").ToList();
            Assert.Equal(3, steps.Count);
            Assert.Equal("Loosen the bolts with .", ((string)steps[0]).Trim());
            Assert.Equal("seq-0001", (string)steps[0].Descendants("internalRef").Single().Attribute("internalRefId"));
            XElement xref = steps[1].Descendants("internalRef").Single();
            Assert.Equal("fig-0001", (string)xref.Attribute("internalRefId"));
            XElement figure = steps[1].Descendants("figure").Single();
            Assert.Equal("fig-0001", (string)figure.Attribute("id"));
            Assert.Equal("Hydraulic pump", (string)figure.Element("title"));
            string icn = (string)figure.Element("graphic").Attribute("infoEntityIdent");
            // The figure's infoEntityIdent names a png written to Output with the module.
            Assert.True(File.Exists(Path.Combine(output, icn + ".png")), icn);
            // The validation file's single dm entry records the DMC and "Pass".
            XElement result = XDocument.Load(GlobalVars.pathToValidationFile).Root.Elements("dm").Single();
            Assert.Equal(Dmc, (string)result.Element("dmc"));
            Assert.Equal("Pass", (string)result.Element("passFail"));
        }

        /// <summary>
        /// A required condition carries a DM ref whose placeholder code is shortened in the
        /// package. The build reports the refDM problem, writes the condition as reqCondNoRef with
        /// no dmRef, and still passes validation.
        /// </summary>
        [Fact]
        public void N13_ARequiredConditionWhoseDmRefCodeIsCutShortIsBuiltWithoutTheReference()
        {
            TestHome.Fresh();
            List<string> said = new List<string>();
            Procedural((word, pane, doc) =>
            {
                string path = doc.FullName;
                CellText(doc, doc.Tables[1].Cell(2, 1), "Hydraulic system depressurized");
                // The caret goes into cell 2 of the condition row, where the DM Ref control is
                // inserted.
                Caret(doc, doc.Tables[1].Cell(2, 2).Range.Start);
                Ui.WhenForm("RefDMForm", f => { Fill(f, null, null, OtherCodes); Ui.Press(f, "ButtonOK"); });
                DoubleClick(pane, "DM Ref");
                StepText(doc, 1, "Release the system pressure.");
                doc.Save();
                doc.Close();
                // The author has cut the control's placeholder (its code) short in Word.
                using (WordprocessingDocument pkg = WordprocessingDocument.Open(path, true))
                    pkg.MainDocumentPart.GlossaryDocumentPart.GlossaryDocument.Descendants<W.Text>().Single(t => t.Text.StartsWith("DMC-XYZ")).Text = "DMC-XYZ-B-32";
                pane = Continue(word, path);
                // Three handlers are queued, so the success message and the refDM messages after
                // it can each be captured.
                for (int i = 0; i < 3; i++) Ui.WhenMessageBox(said.Add);
                Ui.Press(pane, "buttonGo");
            });
            Assert.StartsWith("Word Document Validation Successful!", said[0]);
            Assert.All(said.Skip(1), m => Assert.StartsWith("Could not insert a DM Reference (refDM).", m));
            XElement group = Built().Descendants("preliminaryRqmts").Single().Element("reqCondGroup");
            Assert.Equal("Hydraulic system depressurized", (string)group.Element("reqCondNoRef"));
            Assert.Empty(group.Descendants("dmRef"));
            AssertPassed();
        }

        [Fact]
        public void N13_GenerateBuildsTheDescriptiveModuleWithItsReferences()
        {
            TestHome.Fresh();
            string path = null;
            InNewDM("CheckBoxDescriptive", "Description", (word, pane, doc) =>
            {
                path = doc.FullName;
                // "Pump" becomes the level title. The caret is placed two characters in, but the
                // marker lands at the title's start, so the internalRef resolves to the
                // levelledPara's own id, "par-0001".
                int title = Para(doc, "S1000D Para0 Title").Range.Start;
                doc.Range(title, title).Text = "Pump";
                Caret(doc, title + 2);
                DoubleClick(pane, "Para Ref. Marker");
                int at = Para(doc, "S1000D ParaText").Range.Start;
                Word.Range text = doc.Range(at, at);
                text.Text = "The pump supplies pressure. Removal is in ";
                Caret(doc, text.End);
                Ui.WhenForm("RefDMForm", f =>
                {
                    // The name arguments are null, so only the code boxes of RefDMForm are filled.
                    Fill(f, null, null, OtherCodes);
                    Ui.Press(f, "ButtonOK");
                });
                DoubleClick(pane, "DM Ref");
                // End - 1 falls before ParaText's paragraph mark, after the DM ref control.
                at = Para(doc, "S1000D ParaText").Range.End - 1;
                doc.Range(at, at).Text = ". See ";
                // at + 6 is just after the six characters of ". See ", where the para ref goes.
                Caret(doc, at + 6);
                Ui.WhenForm("InternalParaRefs", f => { Ui.Find<ListBox>(f, "listBoxRefMarkers").SelectedIndex = 0; Ui.Press(f, "ButtonOK"); });
                DoubleClick(pane, "Para Ref");
                Generate(word, pane, path);
                // After generation the marker made earlier is still in the document, so adding one
                // more gives two.
                Assert.Equal(2, MarkerAfterGenerate(word, pane, "S1000D ParaText"));
            });
            Assert.False(File.Exists(path + "_tmp"));
            XDocument dm = Built();
            Assert.Equal("Description", (string)dm.Descendants("infoName").Single());
            XElement para = dm.Descendants("description").Single().Element("levelledPara");
            Assert.Equal("par-0001", (string)para.Attribute("id"));
            Assert.Equal("Pump", (string)para.Element("title"));
            Assert.Equal("par-0001", (string)para.Element("para").Descendants("internalRef").Single().Attribute("internalRefId"));
            Assert.StartsWith("The pump supplies pressure. Removal is in", (string)para.Element("para"));
            XElement refCode = para.Element("para").Descendants("dmRef").Single().Descendants("dmCode").Single();
            // The dmCode attributes, in document order, must equal OtherCodes one for one.
            Assert.Equal(OtherCodes, refCode.Attributes().Select(a => a.Value).ToArray());
            AssertPassed();
        }

        [Fact]
        public void N13_GenerateBuildsTheIpdWithItsFigureAndCatalogEntry()
        {
            // The catalogue row fills table 1's second row from column 1 onward, and empty strings
            // leave their cells as the template made them. The figure number "1" comes out as
            // figureNumber "01".
            string path = GenerateIpd("1", "", "1", "1", "K0378", "P-100", "x", "", "", "", "Pump assembly", "", "");
            Assert.False(File.Exists(path + "_tmp"));
            string output = Path.Combine(TestHome.Solrazo, "Output");
            XDocument dm = Built();
            Assert.Equal("040", (string)dm.Descendants("dmCode").First().Attribute("infoCode"));
            XElement ipd = dm.Descendants("illustratedPartsCatalog").Single();
            XElement figure = ipd.Element("figure");
            Assert.Equal("fig-0001", (string)figure.Attribute("id"));
            Assert.Equal("Pump assembly", (string)figure.Element("title"));
            Assert.True(File.Exists(Path.Combine(output, (string)figure.Element("graphic").Attribute("infoEntityIdent") + ".png")));
            XElement csn = ipd.Element("catalogSeqNumber");
            Assert.Equal("01", (string)csn.Attribute("figureNumber"));
            Assert.Equal("1", (string)csn.Attribute("item"));
            Assert.Equal("1", (string)csn.Attribute("indenture"));
            Assert.Equal("P-100", (string)csn.Descendants("partRef").Single().Attribute("partNumberValue"));
            Assert.Equal("Pump assembly", (string)csn.Descendants("descrForPart").Single());
            AssertPassed();
        }

        [Fact]
        public void N13_AnIpdWithOnlyItsHeaderRowBuildsItsFigure()
        {
            // With no arguments the table keeps only its header row, and the figure is still
            // built, with no catalogSeqNumber.
            GenerateIpd();
            XElement ipd = Built().Descendants("illustratedPartsCatalog").Single();
            Assert.Equal("Pump assembly", (string)ipd.Element("figure").Element("title"));
            Assert.Empty(ipd.Elements("catalogSeqNumber"));
        }

        [Fact]
        public void N13_AContextRuleBrokenStopsAtValidationWithItsMessage()
        {
            TestHome.Fresh();
            List<string> said = new List<string>();
            string window = null, path = null;
            InNewDM("CheckBoxDescriptive", "Description", (word, pane, doc) =>
            {
                path = doc.FullName;
                int at = Para(doc, "S1000D ParaText").Range.Start;
                doc.Range(at, at).Text = "Remove the pump.";
                // The descriptive text paragraph is restyled to a procedural step, which breaks
                // the context rule the validation checks.
                SetStyle(Para(doc, "S1000D ParaText"), "S1000D Step1");
                Ui.WhenMessageBox(said.Add);
                Ui.Press(pane, "buttonGo");
                // The validation window's message text is read while Word is still running.
                window = Ui.Find<RichTextBox>(GlobalVars.valWindow, "richTextBoxMessages").Text;
                Assert.Equal(path, word.App.ActiveDocument.FullName);
                // One marker means the author is back on the restored document and the pane still
                // inserts markers there.
                Assert.Equal(1, MarkerAfterGenerate(word, pane, "S1000D Step1"));
            });
            Assert.Equal("Validation Failed. See Validation Window for details", said.Single());
            Assert.False(File.Exists(path + "_tmp"));
            Assert.Contains("Cannot have Procedural styles in Descriptive containers...S1000D Step1 Style in a Descriptive DM not allowed!", window);
            // Failed validation writes no module XML to Output.
            Assert.Empty(Directory.GetFiles(Path.Combine(TestHome.Solrazo, "Output"), "*.xml"));
        }

        [Fact]
        public void N13_ACopyThatCannotBeMadeStopsBeforeValidation()
        {
            TestHome.Fresh();
            List<string> said = new List<string>();
            Procedural((word, pane, doc) =>
            {
                string path = doc.FullName;
                doc.Close();
                // The document is reopened read-only; the third argument of Documents.Open is
                // ReadOnly.
                word.App.Documents.Open(path, null, true);
                pane = Continue(word, path);
                Ui.WhenMessageBox(said.Add);
                Ui.Press(pane, "buttonGo");
            });
            // Generation stops at the copy step, so only that message appears.
            Assert.Equal("Could not create copy of Word doc for processing", said.Single());
        }

        [Fact]
        public void N13_GenerateFollowsTheProjectSchemaFor23And41And50()
        {
            // Each call resets the test home and builds the same procedural module under one
            // project schema.
            XDocument dm23 = BuildProcedural("S1000D 2.3 XML");
            Assert.Equal("seq-0001", (string)dm23.Descendants("supequi").Single().Attribute("id"));
            Assert.Equal(new[] { "sup-0001", "spa-0001" }, new[] { "supply", "spare" }.Select(n => (string)dm23.Descendants(n).Single().Attribute("id")).ToArray());
            // ToolRow chooses no unit, so the 2.3 qty carries no attributes.
            Assert.Empty(dm23.Descendants("qty").Attributes());
            Assert.Equal("Release the system pressure.", ((string)dm23.Descendants("mainfunc").Single().Element("step1")).Trim());
            Assert.Equal("Hydraulic pump", (string)dm23.Descendants("techname").Single());

            XDocument dm41 = BuildProcedural("S1000D 4.1 XML");
            Assert.Contains("S1000D_4-1", SchemaLocation(dm41));
            Assert.Equal("A1234", (string)dm41.Descendants("originator").Single().Attribute("enterpriseCode"));
            Assert.Equal("Hydraulic pump", (string)dm41.Descendants("techName").Single());
            Assert.Equal("Release the system pressure.", ((string)dm41.Descendants("proceduralStep").Single()).Trim());

            XDocument dm50 = BuildProcedural("S1000D 5.0 XML", true);
            Assert.Contains("S1000D_5-0", SchemaLocation(dm50));
            Assert.Equal("seq-0001", (string)dm50.Descendants("supportEquipDescr").Single().Attribute("id"));
            Assert.Equal("Release the system pressure.", ((string)dm50.Descendants("proceduralStep").Single()).Trim());
            XElement safety = dm50.Descendants("reqSafety").Single().Element("safetyRqmts");
            // The warning and the caution come out in the order they were inserted: warning first,
            // then caution.
            Assert.Equal(new[] { "Release the system pressure first.", "Do not bend the pipes." },
                safety.Elements().Select(e => ((string)e.Element("warningAndCautionPara")).Trim()).ToArray());
            Assert.Equal(new[] { "warning", "caution" }, safety.Elements().Select(e => e.Name.LocalName).ToArray());
        }

        [Fact]
        public void N13_GenerateUnderAnSgml19ProjectKeepsEveryRequiredCondition()
        {
            TestHome.Fresh();
            // The project schema is set before the add-in's Word starts, so Begin reads it.
            Setting("defaultSchema", "S1000D 1.9 SGML");
            Procedural((word, pane, doc) =>
            {
                string path = doc.FullName;
                CellText(doc, doc.Tables[1].Cell(2, 1), "Hydraulic system depressurized");
                StepText(doc, 1, "Release the system pressure.");
                doc.Save();
                doc.Close();
                // A second condition row, as Word adds one (Tab in the last cell).
                using (WordprocessingDocument pkg = WordprocessingDocument.Open(path, true))
                {
                    // The last row of the first table (the conditions table) is cloned, its first
                    // text is replaced, and the copy is added after it, the way Word adds a row.
                    W.TableRow row = pkg.MainDocumentPart.Document.Body.Descendants<W.Table>().First().Elements<W.TableRow>().Last();
                    W.TableRow copy = (W.TableRow)row.CloneNode(true);
                    copy.Descendants<W.Text>().First().Text = "Electrical power off";
                    row.InsertAfterSelf(copy);
                }
                Generate(word, Continue(word, path), path);
            });
            // Both condition rows must survive as reqcond elements, in document order.
            Assert.Equal(new[] { "Hydraulic system depressurized", "Electrical power off" },
                Built().Descendants("prelreqs").Single().Element("reqconds").Elements("reqcond").Select(e => (string)e).ToArray());
        }

        [Fact]
        public void N13_EachLineOfANoteInTheSafetyConditionsIsANotePara()
        {
            TestHome.Fresh();
            Procedural((word, pane, doc) =>
            {
                string path = doc.FullName;
                StepText(doc, 1, "Release the system pressure.");
                Word.Range heading = Control(doc, "Safety").Range.Paragraphs[1].Range;
                // This text goes at the end of the Safety heading, before its mark. It opens a new
                // paragraph whose two lines are split by "\v", Word's manual line break.
                doc.Range(heading.End - 1, heading.End - 1).Text = "\rKeep clear.\vWear gloves.";
                // Skip(1).First() is that new paragraph, which becomes the note.
                SetStyle(Control(doc, "Safety").Range.Paragraphs.Skip(1).First(), "S1000D NOTE");
                Generate(word, pane, path);
            });
            XElement note = Built().Descendants("safetyRqmts").Single().Element("note");
            // Each line of the note becomes its own notePara.
            Assert.Equal(new[] { "Keep clear.", "Wear gloves." }, note.Elements("notePara").Select(p => ((string)p).Trim()).ToArray());
        }

        // ------------------------------------------------------------------ helpers

        /// <summary>Word with a blank document, the add-in started and the settings reread, as the
        /// ribbon's "Create New S1000D DM" does before its licence check (ReadWriteSettings is
        /// internal, hence reflection).</summary>
        static WordHost Begin()
        {
            WordHost word = WordHost.Start();
            ReadSettings();
            return word;
        }

        static void Fill(Form form, string tech, string info, string[] codes)
        {
            // A null name leaves its box untouched, so forms with only code boxes, such as
            // RefDMForm, can be filled too.
            if (tech != null) Ui.Find<Control>(form, "textBoxTechName").Text = tech;
            if (info != null) Ui.Find<Control>(form, "textBoxInfoName").Text = info;
            // codes is read at every CodeBoxes index, so it needs at least that many entries.
            for (int i = 0; i < CodeBoxes.Length; i++) Ui.Find<Control>(form, CodeBoxes[i]).Text = codes[i];
        }

        /// <summary>NewDMform filled and OK pressed; the pane it adds, docked in a host window.</summary>
        static NewDMTaskPane NewDM(WordHost word, string typeBox, string tech, string info)
        {
            NewDMform form = ShowForm();
            Fill(form, tech, info, Codes);
            // The checked type box picks the template: procedural, descriptive or IPD.
            Ui.Find<CheckBox>(form, typeBox).Checked = true;
            Ui.Press(form, "ButtonOK");
            return Dock(word);
        }

        /// <summary>Inside Ui.Run: Begin, then NewDM of that type for "Hydraulic pump"; body gets its
        /// pane and the document made.</summary>
        static void InNewDM(string typeBox, string info, Action<WordHost, NewDMTaskPane, Word.Document> body)
        {
            Ui.Run(() =>
            {
                WordHost word = Begin();
                NewDMTaskPane pane = NewDM(word, typeBox, "Hydraulic pump", info);
                body(word, pane, word.App.ActiveDocument);
            });
        }

        /// <summary>InNewDM of the procedural "Hydraulic pump - Removal".</summary>
        static void Procedural(Action<WordHost, NewDMTaskPane, Word.Document> body)
        {
            InNewDM("CheckBoxProcedural", "Removal", body);
        }

        static NewDMform ShowForm()
        {
            // Show rather than ShowDialog keeps the test in control so it can press the form's
            // buttons itself.
            NewDMform form = new NewDMform();
            form.Show();
            return form;
        }

        static NewDMTaskPane Dock(WordHost word)
        {
            // Each OK or Continue adds a pane, so the newest pane is the last one in the
            // collection.
            NewDMTaskPane pane = (NewDMTaskPane)word.Panes[word.Panes.Count - 1].Control;
            ShowDocked(pane, 300, 900, "S1000D");
            return pane;
        }

        static List<string> Items(NewDMTaskPane pane)
        {
            // The entries are compared as their ToString text.
            return Ui.Find<ListBox>(pane, "listBox1").Items.Cast<object>().Select(o => o.ToString()).ToList();
        }

        /// <summary>Double-clicks the pane's list entry (on the item, as the mouse would).</summary>
        static void DoubleClick(NewDMTaskPane pane, string item)
        {
            ListBox list = Ui.Find<ListBox>(pane, "listBox1");
            // An entry missing from the list gives -1, and GetItemRectangle then throws
            // ArgumentOutOfRangeException.
            int i = Items(pane).IndexOf(item);
            list.SelectedIndex = i;
            Rectangle r = list.GetItemRectangle(i);
            // The protected OnMouseDoubleClick is called by reflection with two clicks. The point
            // is 5 pixels in and halfway down the item, so a handler that maps the point to an
            // index finds the same entry.
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 2, r.X + 5, r.Y + r.Height / 2, 0) });
        }

        static void Raise(Control c, string method, EventArgs e)
        {
            // The method is matched by name and by the exact runtime type of e. If no method
            // matches, GetMethod returns null and Invoke throws.
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        /// <summary>The warning and caution CIRs of the project, one entry each.</summary>
        static void WarningAndCautionCirs()
        {
            // Each CIR has one entry, so its picker's row 0 is that entry.
            Setting("warningCir", WriteXml("warnings.xml", new XElement("dmodule", new XElement("warningSpec",
                new XElement("warningIdent", new XAttribute("warningIdentNumber", "W01")),
                new XElement("warningAndCautionPara", "Release the system pressure first.")))));
            Setting("cautionCir", WriteXml("cautions.xml", new XElement("dmodule", new XElement("cautionSpec",
                new XElement("cautionIdent", new XAttribute("cautionIdentNumber", "C01")),
                new XElement("warningAndCautionPara", "Do not bend the pipes.")))));
        }

        /// <summary>"Add Warning", then "Add Caution", each at the caret set at that position, with
        /// the CIR's entry inserted.</summary>
        static void AddWarningAndCaution(NewDMTaskPane pane, Word.Document doc, Func<int> at)
        {
            // Warning comes before Caution, and at() is called before each insert because the
            // first insert moves the positions after it.
            foreach (string kind in new[] { "Warning", "Caution" })
            {
                Caret(doc, at());
                Ui.WhenForm("CIRpicker", f => InsertRows(f, 0));
                DoubleClick(pane, "Add " + kind);
            }
        }

        static string WriteXml(string name, XElement root)
        {
            string path = Path.Combine(TestHome.Home, name);
            // An existing file with the same name in the test home is overwritten.
            new XDocument(root).Save(path);
            return path;
        }

        static string WriteDmrl()
        {
            // Each record stores its dmc as "DMC-" plus all eleven codes joined with '-', and the
            // separate code elements in the order of Codes.
            Func<string[], string, string, XElement> record = (c, tech, info) => new XElement("datamodule",
                new XElement("dmc", "DMC-" + string.Join("-", c)),
                new XElement("modelic", c[0]), new XElement("sdc", c[1]), new XElement("chapnum", c[2]), new XElement("section", c[3]),
                new XElement("subsect", c[4]), new XElement("subject", c[5]), new XElement("discode", c[6]), new XElement("discodev", c[7]),
                new XElement("incode", c[8]), new XElement("incodev", c[9]), new XElement("itemloc", c[10]),
                new XElement("techname", tech), new XElement("infoname", info), new XElement("status", "New"), new XElement("dmAllocated", ""));
            // Codes comes first and OtherCodes second, so PickSecondRecord's row 1 is the
            // OtherCodes record.
            return WriteXml("dmrl.xml", new XElement("dmrl",
                record(Codes, "Hydraulic pump", "Removal"),
                record(OtherCodes, "Main gear", "Install")));
        }

        static void PickSecondRecord(Form picker)
        {
            DataGridView grid = Ui.Find<DataGridView>(picker, "dataGridViewDMRL");
            // Any default selection is cleared first, so only row 1 is selected when Select is
            // pressed.
            grid.ClearSelection();
            grid.Rows[1].Selected = true;
            Ui.Press(picker, "buttonSelect");
        }

        static XElement Tool(string name, string number, string cage)
        {
            // toolIdent holds the cage and the number, and the name sits under itemIdentData as
            // descrForPart.
            return new XElement("toolSpec", new XElement("toolIdent", new XAttribute("manufacturerCodeValue", cage), new XAttribute("toolNumber", number)),
                new XElement("itemIdentData", new XElement("descrForPart", name)));
        }

        /// <summary>Selects those rows of the CIR picker and presses Insert.</summary>
        static void InsertRows(Form picker, params int[] rows)
        {
            DataGridView grid = Ui.Find<DataGridView>(picker, "dataGridViewCIRlist");
            // Cleared first so that only the listed rows are inserted.
            grid.ClearSelection();
            foreach (int r in rows) grid.Rows[r].Selected = true;
            Ui.Press(picker, "buttonInsert");
        }

        static string[] Cells(Word.Table table, int row, int count)
        {
            // Word ends a cell's text with "\r\a", which is trimmed away: "Grease\r\a" becomes
            // "Grease". Columns are read from 1 to count.
            return Enumerable.Range(1, count).Select(c => table.Cell(row, c).Range.Text.TrimEnd('\r', '\a')).ToArray();
        }

        static void CellText(Word.Document doc, Word.Cell cell, string text)
        {
            // End - 1 leaves the end-of-cell mark in place and replaces only the cell's content.
            doc.Range(cell.Range.Start, cell.Range.End - 1).Text = text;
        }

        static Word.Paragraph Para(Word.Document doc, string style, int nth = 1)
        {
            // nth is 1-based. ElementAt throws when fewer paragraphs have that style.
            return doc.Paragraphs.Where(p => StyleOf(p) == style).ElementAt(nth - 1);
        }

        /// <summary>Types text into the first step, double-clicks the pane's item with the caret after
        /// it; returns the content control with that title.</summary>
        static Word.ContentControl StepRef(NewDMTaskPane pane, Word.Document doc, string text, string item, string title)
        {
            // The caret goes right after the typed text, so the inserted control follows it.
            Caret(doc, StepText(doc, 1, text));
            DoubleClick(pane, item);
            return Control(doc, title);
        }

        static void Caret(Word.Document doc, int at)
        {
            // Selecting a collapsed range puts the insertion point at that position.
            doc.Range(at, at).Select();
        }

        /// <summary>The tool row of table 3 filled (no unit chosen).</summary>
        static void ToolRow(Word.Document doc)
        {
            // The columns are name, cage, number and quantity. For example, column 2 gets "K0378".
            foreach (int c in new[] { 1, 2, 3, 4 }) CellText(doc, doc.Tables[3].Cell(2, c), new[] { "Torque wrench", "K0378", "TW-100", "1" }[c - 1]);
        }

        /// <summary>"Generate S1000D" pressed: validation succeeds and the author is back on the document.</summary>
        static void Generate(WordHost word, NewDMTaskPane pane, string path)
        {
            // The handler itself asserts that the one box shown is the success message.
            Ui.WhenMessageBox(m => Assert.StartsWith("Word Document Validation Successful!", m));
            Ui.Press(pane, "buttonGo");
            // Generation must leave the author's own document active again.
            Assert.Equal(path, word.App.ActiveDocument.FullName);
        }

        /// <summary>"Para Ref. Marker" at the paragraph of that style in the document the author is
        /// back on; the markers it then holds.</summary>
        static int MarkerAfterGenerate(WordHost word, NewDMTaskPane pane, string style)
        {
            Word.Document doc = word.App.ActiveDocument;
            // The caret goes to the start of the first paragraph of that style.
            Caret(doc, Para(doc, style).Range.Start);
            DoubleClick(pane, "Para Ref. Marker");
            // Every RefMarker control is counted, including the ones made before generation.
            return doc.ContentControls.Count(c => c.Title == "RefMarker");
        }

        /// <summary>The data module built from the test's DMC.</summary>
        static XDocument Built()
        {
            // The built module's file is the DMC with "_001-00_EN-US.xml" added.
            return XDocument.Load(Path.Combine(TestHome.Solrazo, "Output", Dmc + "_001-00_EN-US.xml"));
        }

        static void AssertPassed()
        {
            // Only the first dm entry of the validation file is read.
            Assert.Equal("Pass", (string)XDocument.Load(GlobalVars.pathToValidationFile).Root.Element("dm").Element("passFail"));
        }

        static string StyleOf(Word.Paragraph p)
        {
            object st = p.get_Style();
            // get_Style returns an object, which is a Word.Style whose local name is compared.
            return ((Word.Style)st).NameLocal;
        }

        /// <summary>Types text into the nth (empty) step paragraph; returns the position after it.</summary>
        static int StepText(Word.Document doc, int nth, string text)
        {
            // StepText works on a paragraph that already exists; Para throws if there are fewer
            // than nth steps.
            Word.Range r = Para(doc, "S1000D Step1", nth).Range;
            Word.Range at = doc.Range(r.Start, r.Start);
            // Assigning Text to a collapsed range widens the range over the inserted text, so End
            // is the position right after it.
            at.Text = text;
            return at.End;
        }

        /// <summary>A procedural DM with one tool, supply and spare (no unit chosen), one step and,
        /// with safety, a warning and a caution in its Safety conditions, built under that project
        /// schema; checks the author is back on the document and the schema check passed.</summary>
        static XDocument BuildProcedural(string schema, bool safety = false)
        {
            // The reset happens here because one test builds three modules in a row.
            TestHome.Fresh();
            Setting("defaultSchema", schema);
            if (safety) WarningAndCautionCirs();
            Procedural((word, pane, doc) =>
            {
                string path = doc.FullName;
                ToolRow(doc);
                CellText(doc, doc.Tables[4].Cell(2, 1), "Grease");
                CellText(doc, doc.Tables[5].Cell(2, 1), "Seal");
                StepText(doc, 1, "Release the system pressure.");
                if (safety)
                {
                    Word.Range heading = Control(doc, "Safety").Range.Paragraphs[1].Range;
                    // Two empty paragraphs after the Safety heading give one place for the warning
                    // and one for the caution.
                    doc.Range(heading.End - 1, heading.End - 1).Text = "\r\r";
                    // This finds the first empty paragraph inside Safety. Once the warning fills
                    // it, the next call finds the second one for the caution.
                    AddWarningAndCaution(pane, doc, () => doc.Paragraphs.First(p => p.Range.Text == "\r" && p.Range.InRange(Control(doc, "Safety").Range)).Range.Start);
                }
                Generate(word, pane, path);
            });
            AssertPassed();
            return Built();
        }

        /// <summary>An IPD with its picture and figure title and that catalogue row (none: the table
        /// as made) generated; returns the document's path.</summary>
        static string GenerateIpd(params string[] row)
        {
            TestHome.Fresh();
            string path = null;
            InNewDM("CheckBoxIPD", "Illustrated parts data", (word, pane, doc) =>
            {
                path = doc.FullName;
                Word.Range graphic = Control(doc, "IPD Graphic").Range;
                // "PICTURE" is typed into the graphic control so AddPicture can find that
                // paragraph and replace its text with the image after the save.
                doc.Range(graphic.Start, graphic.Start).Text = "PICTURE";
                int title = Para(doc, "S1000D IPD Figure Title").Range.Start;
                doc.Range(title, title).Text = "Pump assembly";
                // row[c] goes to column c + 1 of row 2. Empty strings are skipped, and no
                // arguments leave the template's table untouched.
                for (int c = 0; c < row.Length; c++) if (row[c] != "") CellText(doc, doc.Tables[1].Cell(2, c + 1), row[c]);
                doc.Save();
                doc.Close();
                AddPicture(path, "PICTURE");

                pane = Continue(word, path);
                Generate(word, pane, path);
            });
            return path;
        }

        /// <summary>The saved document opened again and "Continue Saved Document" pressed.</summary>
        static NewDMTaskPane Continue(WordHost word, string path)
        {
            // The path is reopened before the form, because Continue reads the active document.
            word.App.Documents.Open(path);
            NewDMform form = ShowForm();
            Ui.Press(form, "ButtonContinueWithOpenDocument");
            return Dock(word);
        }

        static void SetStyle(Word.Paragraph p, string style)
        {
            object name = style;
            // set_Style takes the style name by ref as an object.
            p.set_Style(ref name);
        }

        /// <summary>Replaces the text of the paragraph that reads marker with an inline PNG picture
        /// (Word would have it pasted there), in the saved package.</summary>
        static void AddPicture(string docx, string marker)
        {
            // The package is opened read/write, so the document must already be closed in Word, as
            // every caller does.
            using (WordprocessingDocument pkg = WordprocessingDocument.Open(docx, true))
            {
                MainDocumentPart main = pkg.MainDocumentPart;
                ImagePart image = main.AddImagePart(ImagePartType.Png);
                using (Bitmap bmp = new Bitmap(40, 30))
                using (MemoryStream png = new MemoryStream())
                {
                    // A 40 by 30 bitmap is filled with one colour and saved as PNG. The stream is
                    // rewound before FeedData so the part receives the whole image.
                    using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.SteelBlue);
                    bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                    png.Position = 0;
                    image.FeedData(png);
                }
                // The marker paragraph is the first whose whole text equals marker, and First
                // throws if there is none.
                W.Paragraph para = main.Document.Body.Descendants<W.Paragraph>()
                    .First(p => p.InnerText == marker);
                // ToList takes a snapshot of the runs, so removing them doesn't alter the
                // collection being looped over.
                foreach (var run in para.Elements<W.Run>().ToList()) run.Remove();
                // A run built from its outer XML holds an inline drawing whose blip embeds the
                // image part through its relationship id. The extent, 381000 by 285750, keeps the
                // bitmap's 40 to 30 ratio.
                para.AppendChild(new W.Run(
                    "<w:r xmlns:w='http://schemas.openxmlformats.org/wordprocessingml/2006/main'><w:drawing>" +
                    "<wp:inline xmlns:wp='http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing'>" +
                    "<wp:extent cx='381000' cy='285750'/><wp:docPr id='100' name='Picture 1'/>" +
                    "<a:graphic xmlns:a='http://schemas.openxmlformats.org/drawingml/2006/main'><a:graphicData uri='http://schemas.openxmlformats.org/drawingml/2006/picture'>" +
                    "<pic:pic xmlns:pic='http://schemas.openxmlformats.org/drawingml/2006/picture'><pic:nvPicPr><pic:cNvPr id='0' name='p.png'/><pic:cNvPicPr/></pic:nvPicPr>" +
                    "<pic:blipFill><a:blip xmlns:r='http://schemas.openxmlformats.org/officeDocument/2006/relationships' r:embed='" + main.GetIdOfPart(image) + "'/>" +
                    "<a:stretch><a:fillRect/></a:stretch></pic:blipFill><pic:spPr><a:xfrm><a:off x='0' y='0'/><a:ext cx='381000' cy='285750'/></a:xfrm>" +
                    "<a:prstGeom prst='rect'><a:avLst/></a:prstGeom></pic:spPr></pic:pic></a:graphicData></a:graphic></wp:inline></w:drawing></w:r>"));
            }
        }

        static Word.ContentControl Control(Word.Document doc, string title)
        {
            // First throws InvalidOperationException when no content control has that title.
            return doc.ContentControls.First(c => c.Title == title);
        }
    }
}
