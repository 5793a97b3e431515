/*
 * Tests for the legacy S1000D conversion workbench, run in Word under xUnit. Each test calls
 * TestHome.Fresh, writes a .docx with OpenXml through Docx, and opens it in Word inside Ui.Run. It
 * then opens the workbench pane through Ribbon1.RunS1000DWorkbench and drives the pane's list box,
 * buttons, check boxes and forms. It asserts on content controls, paragraph styles, the DMRL XML
 * and the XML modules written to GlobalVars.pathToOutput. Helpers share state only through the
 * settings (Setting, ReadSettings) and GlobalVars paths. Workbench must follow WordHost.Start, and
 * each form or message-box handler is registered before the press that opens it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Office.Tools;
using S1000Dconverter;
using Xunit;
using static Tests.TestHome;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using W = DocumentFormat.OpenXml.Wordprocessing;
using Word = Microsoft.Office.Interop.Word;

namespace Tests
{
    /// <summary>
    /// Legacy conversion jobs R2 and L1-L8: "Convert Word to S1000D" behind its licence check
    /// (Ribbon1.RunS1000DWorkbench, as the ribbon calls it after the check), the "S1000D" pane
    /// (LegacyTaskPane) and its forms, on .docx files the tests write with OpenXml.
    /// </summary>
    public class LegacyTests
    {
        /// <summary>
        /// The eleven code parts in the order of the DMRL record fields modelic to itemloc.
        /// WriteDmrl builds record 0 from them, and L4 types them into the RefDMForm boxes by
        /// index, pairing each with CodeBoxes[i].
        /// </summary>
        internal static readonly string[] Codes = { "AB", "A", "00", "1", "0", "00", "00", "A", "520", "A", "A" };
        /// <summary>
        /// The code WriteDmrl derives from Codes: section and subsection are joined ("1" + "0"
        /// gives "10"), as are the disassembly code and its variant ("00A") and the info code and
        /// its variant ("520A").
        /// </summary>
        internal static readonly string Dmc = "DMC-AB-A-00-10-00-00A-520A-A";
        /// <summary>
        /// The same code with info code 040, which is DMRL record 1, the descriptive row.
        /// </summary>
        internal static readonly string DescDmc = "DMC-AB-A-00-10-00-00A-040A-A";
        /// <summary>
        /// The issue and language suffix added here names the procedural output file that
        /// RunAndBuild loads.
        /// </summary>
        internal static readonly string FullDmc = Dmc + "_001-00_EN-US";

        [Fact]
        public void R2_WorkbenchCopiesTheS1000DStylesAddsThePaneAndTurnsFormsDesignOn()
        {
            TestHome.Fresh();
            string path = Docx("manual", "Some legacy text");
            Ui.Run(() =>
            {
                WordHost word = WordHost.Start(path);
                // Docx defines only Normal and Legacy Heading, so no S1000D style exists before
                // the workbench runs.
                Assert.Empty(StyleNames(word.Doc));
                LegacyTaskPane pane = Workbench(word);

                // The exact count pins the whole set of styles the workbench copies into the
                // document.
                Assert.Equal(27, StyleNames(word.Doc).Count);
                Assert.Contains("S1000D Supplies & Equip", StyleNames(word.Doc));
                // The workbench's pane is the last one added; Workbench reads the same index.
                CustomTaskPane shown = word.Panes[word.Panes.Count - 1];
                Assert.Equal("S1000D", shown.Title);
                Assert.True(shown.Visible);
                Assert.Same(pane, shown.Control);
                Assert.True(word.Doc.FormsDesign);
                // "DM Container" must be the first entry in the pane's list.
                Assert.Equal("DM Container", Items(pane)[0]);
            });
        }

        [Fact]
        public void L1_DmContainerWrapsTheSelectionAndAllocatesTheDmrlRecord()
        {
            TestHome.Fresh();
            // The returned path is kept so the file can be moved away and back during the first
            // selection.
            string dmrl = WriteDmrl();
            // With this setting "no", the container title is built from the DMRL technical and
            // info names rather than the DMC.
            Setting("forceContainerDMC", "no");
            string path = Docx("manual", "Intro", "Disconnect the battery.", "Remove the pump.", "About the pump.", "End");
            string said = null;
            OnWorkbench(path, (word, pane) =>
            {
                // The DMRL gone when the row is first chosen: its message, and the picker stays to choose again.
                Word.ContentControl proc = Container(pane, word.Doc, "Disconnect", "Remove", "radioButtonProcedural", 0, f =>
                {
                    // With the DMRL moved away, the first Select cannot open the file, so only the
                    // error message results and the picker stays open.
                    File.Move(dmrl, dmrl + ".away");
                    Ui.WhenMessageBox(t => said = t);
                    Ui.Press(f, "buttonSelect");
                    // The file is restored before Container presses Select a second time, so that
                    // second press allocates the row.
                    File.Move(dmrl + ".away", dmrl);
                });
                Assert.Equal("Coud not access XML DMRL file to update it. Please try again.", said);

                // The title is "P* " plus record 0's techname and infoname, joined by " * ".
                Assert.Equal("P* Fuel pump * Remove procedure", proc.Title);
                Assert.Equal(Dmc, proc.Tag);
                // Word ends each paragraph in Range.Text with "\r", so both selected paragraphs
                // lie inside the control, joined by that mark.
                Assert.Contains("Disconnect the battery.\rRemove the pump.", proc.Range.Text);
                Assert.DoesNotContain("Intro", proc.Range.Text);
                // Only the chosen row is marked; record 1 keeps its empty dmAllocated until the
                // descriptive container takes it below.
                Assert.Equal("Allocated", Record(dmrl, 0).Element("dmAllocated").Value);
                Assert.Equal("", Record(dmrl, 1).Element("dmAllocated").Value);

                // Show Container DMC on: the title is the DMC (settings reread as the ribbon does).
                Setting("forceContainerDMC", "yes");
                // The pane reads settings only after a reread, so the new value has no effect
                // without ReadSettings.
                ReadSettings();
                Word.ContentControl desc = Container(pane, word.Doc, "About", null, "radioButtonDescriptive", 1);
                // With forceContainerDMC on, the title is "D* " plus the DMC of row 1 instead of
                // its names.
                Assert.Equal("D* " + DescDmc, desc.Title);
                Assert.Equal("Allocated", Record(dmrl, 1).Element("dmAllocated").Value);
            });
        }

        [Fact]
        public void L2_ResourceItemsWithNomenclaturePartNumberAndQtySubControls()
        {
            TestHome.Fresh();
            // Each paragraph is a "name, part number, quantity" line for one resource item.
            string path = Docx("manual", "Torque wrench, TW-88, 2", "Sealant, S-100, 1", "O-ring, OR-5, 4");
            Ui.Run(() =>
            {
                Word.Document doc;
                LegacyTaskPane pane = Workbench(path, out doc);
                // Each item control wraps exactly the selected paragraph text, as the Spare
                // assertion below checks.
                DoubleClickOn(pane, doc, "Torque wrench, TW-88, 2", "Support Equipment Item");
                DoubleClickOn(pane, doc, "Sealant, S-100, 1", "Supply Item");
                DoubleClickOn(pane, doc, "O-ring, OR-5, 4", "Spare Item");
                // These three calls add sub-controls inside the support equipment control, each
                // from a right-click menu item.
                ToolPart(pane, doc, "Torque wrench", "Nomenclature");
                ToolPart(pane, doc, "TW-88", "Part Number");
                ToolPart(pane, doc, "2", "Qty");

                Word.ContentControl tool = Control(doc, "Support Equipment");
                Assert.Equal("supequi", tool.Tag);
                Assert.Equal("supply", Control(doc, "Supply").Tag);
                Assert.Equal("spare", Control(doc, "Spare").Tag);
                Assert.Equal("O-ring, OR-5, 4", Control(doc, "Spare").Range.Text);
                // The sub-controls appear in document order with titles Name, Pnr and Qty and tags
                // nomen, pnr and qty, each holding only its selected fragment.
                Assert.Equal(new[] { "Name:Torque wrench:nomen", "Pnr:TW-88:pnr", "Qty:2:qty" },
                    tool.Range.ContentControls.Select(c => c.Title + ":" + c.Range.Text + ":" + c.Tag).ToArray());
                // Wrapping restyles every item paragraph, all three of them, to the supplies
                // style.
                Assert.True(doc.Paragraphs.All(p => StyleOf(p) == "S1000D Supplies & Equip"));
            });
        }

        [Fact]
        public void L3_SafetyConditionsWrapsTheSelectedWarnings()
        {
            TestHome.Fresh();
            string path = Docx("manual", "Fuel is flammable.", "Disconnect the battery.");
            Ui.Run(() =>
            {
                Word.Document doc;
                LegacyTaskPane pane = Workbench(path, out doc);
                // The warning style is set before wrapping; the last assertion shows wrapping
                // leaves it unchanged.
                SetStyle(doc, "Fuel", "S1000D WARNING");
                // With no last paragraph given, only the warning paragraph is selected, so
                // "Disconnect" stays outside the control.
                SelectParagraphs(doc, "Fuel", null);
                DoubleClick(pane, "Safety Conditions");

                Word.ContentControl safety = Control(doc, "Safety");
                Assert.Equal("safety", safety.Tag);
                Assert.Contains("Fuel is flammable.", safety.Range.Text);
                Assert.DoesNotContain("Disconnect", safety.Range.Text);
                Assert.Equal("S1000D WARNING", StyleOf(doc.Paragraphs.First(p => p.Range.Text.StartsWith("Fuel"))));
            });
        }

        [Fact]
        public void L4_FigureTableAndDmRefsWithTheLegacyPlaceholdersBuildToReferences()
        {
            TestHome.Fresh();
            WriteDmrl();
            // "See table ." and "Refer to ." leave a space before the full stop, and Caret places
            // the insertion point there for the table and DM references.
            string path = Docx("manual", "Remove the pump (Figure 1).", "See table .", "Refer to .");
            // All eleven parts joined by hyphens give "DMC-AB-A-00-1-0-00-00-A-520-A-A", which
            // differs from Dmc's grouping; this is the text the reference control is expected to
            // show.
            string refDm = "DMC-" + string.Join("-", Codes);
            XDocument dm = null;
            Ui.Run(() =>
            {
                Word.Document doc;
                LegacyTaskPane pane = Workbench(path, out doc);
                // Step1 makes each of the three paragraphs a procedural step, so the built module
                // has one step per reference.
                foreach (string p in new[] { "Remove", "See", "Refer" }) SetStyle(doc, p, "S1000D Step1");
                Container(pane, doc, "Remove", "Refer", "radioButtonProcedural", 0);

                SelectText(doc, "Figure 1");
                // The handler is in place before the double-click opens FigureRefForm, and the
                // form arrives preset with the selected text.
                Ui.WhenForm("FigureRefForm", f =>
                {
                    Assert.Equal("Figure 1", Ui.Find<Control>(f, "TextBoxFigItemNo").Text);
                    Ui.Find<Control>(f, "TextBoxFigNo").Text = "1";
                    // Only the figure number is given: number 1 becomes the tag "fig-0001", padded
                    // to four digits.
                    Ui.Find<Control>(f, "TextBoxFigItemNo").Text = "";
                    Ui.Press(f, "ButtonOK");
                });
                DoubleClick(pane, "Figure Ref");
                Caret(doc, "See table ");
                // Table number 2 becomes "tab-0002" by the same padding.
                Ui.WhenForm("TableRefForm", f => { Ui.Find<Control>(f, "TextBoxTableNo").Text = "2"; Ui.Press(f, "ButtonOK"); });
                DoubleClick(pane, "Table Ref");
                Caret(doc, "Refer to ");
                Ui.WhenForm("RefDMForm", f =>
                {
                    // Each code box gets the matching Codes entry by position.
                    for (int i = 0; i < CodeBoxes.Length; i++) Ui.Find<Control>(f, CodeBoxes[i]).Text = Codes[i];
                    Ui.Press(f, "ButtonOK");
                });
                DoubleClick(pane, "DM Ref");

                Word.ContentControl fig = Control(doc, "Fig Xref");
                Assert.Equal("fig-0001", fig.Tag);
                // The placeholder reads "Figure ref", but the control keeps the selected "Figure
                // 1" as its text.
                Assert.Equal("Figure ref", fig.PlaceholderText.Value);
                Assert.Equal("Figure 1", fig.Range.Text);
                Word.ContentControl table = Control(doc, "Table Xref");
                Assert.Equal("tab-0002", table.Tag);
                // Nothing was selected for the table, so the control shows its "Table ref" text at
                // the caret.
                Assert.Equal("Table ref", table.Range.Text);
                Word.ContentControl refdm = Control(doc, "RefDM");
                Assert.Equal("refdm", refdm.Tag);
                Assert.Equal(refDm, refdm.Range.Text);
                // The reference text lands at the caret, between "Refer to " and " .".
                Assert.Contains("Refer to " + refDm + " .\r", doc.Range().Text);

                // No schema check and one container; only the built module's references are
                // asserted below.
                dm = RunAndBuild(pane, doc, new List<string>(), false, 1);
            }, 120);

            // The three Step1 paragraphs give three steps in document order, so indexes 0, 1 and 2
            // hold the figure, table and DM references.
            XElement[] refs = dm.Descendants("proceduralStep").Select(s => s.Element("para")).ToArray();
            Assert.Equal("fig-0001", (string)refs[0].Element("internalRef").Attribute("internalRefId"));
            Assert.Equal("tab-0002", (string)refs[1].Element("internalRef").Attribute("internalRefId"));
            // The DM reference carries info code 520 from the code typed into RefDMForm.
            Assert.Equal("520", (string)refs[2].Descendants("dmCode").Single().Attribute("infoCode"));
        }

        [Fact]
        public void L5_OpenMapperAddsTheStyleMapperPane()
        {
            TestHome.Fresh();
            string path = Docx("manual", "Text");
            OnWorkbench(path, (word, pane) =>
            {
                // The count before the press locates the mapper pane at the next index.
                int panes = word.Panes.Count;
                Ui.Press(pane, "buttonStyleMapping");

                Assert.Equal(panes + 1, word.Panes.Count);
                CustomTaskPane mapper = word.Panes[panes];
                Assert.Equal("Style Mapper", mapper.Title);
                Assert.True(mapper.Visible);
                Assert.IsType<StyleMappingPane>(mapper.Control);
            });
        }

        [Fact]
        public void L6_RefreshDocumentHighlightsNonS1000DParagraphsRedOrClearsThem()
        {
            TestHome.Fresh();
            string path = Docx("manual", "Plain text", "Styled step");
            OnWorkbench(path, (word, pane) =>
            {
                // Only the second paragraph is S1000D-styled, so only the first should be
                // highlighted.
                SetStyle(word.Doc, "Styled", "S1000D Step1");

                Ui.Find<CheckBox>(pane, "checkBoxHightlight").Checked = true;
                Ui.Press(pane, "buttonUpdate");
                // Highlights reads the package on disk, so the document is saved before each
                // check.
                word.Doc.Save();
                // Each entry is "text:colours"; "Styled step:" has no highlight at all.
                Assert.Equal(new[] { "Plain text:red", "Styled step:" }, Highlights(path));

                Ui.Find<CheckBox>(pane, "checkBoxHightlight").Checked = false;
                Ui.Press(pane, "buttonUpdate");
                word.Doc.Save();
                // With the box unticked, the same button removes the red highlight again.
                Assert.Equal(new[] { "Plain text:", "Styled step:" }, Highlights(path));
            });
        }

        [Fact]
        public void L7_PreProcessConvertsListsMappedStylesAndTheRestToIgnore()
        {
            TestHome.Fresh();
            // The mapper maps the Legacy Heading style to S1000D Para0 Title, so only the "H:"
            // paragraph counts as mapped.
            File.WriteAllText(GlobalVars.pathToStyleMapper,
                "<styles><style><old>Legacy Heading</old><new>S1000D Para0 Title</new></style></styles>");
            // The prefixes give a Legacy Heading, a bullet list item, a numbered list item and a
            // plain Normal paragraph.
            string path = Docx("manual", "H:Pump", "*Bolt", "#Loosen", "Plain");
            List<string> said = new List<string>();
            OnWorkbench(path, (word, pane) =>
            {
                Ui.Find<CheckBox>(pane, "checkBoxAutoConvertBulletLists").Checked = true;
                Ui.Find<CheckBox>(pane, "checkBoxAutoConvertNumberedLists").Checked = true;
                // Four message boxes: the first three answered Yes, the last OK; texts are
                // collected in order, so said[3] is this pass's completion message.
                for (int i = 0; i < 4; i++) Ui.WhenMessageBox(said.Add, i < 3 ? "Yes" : "OK");
                Ui.Press(pane, "buttonPreProcess");
                // With ignore conversion off, the plain paragraph stays Normal.
                Assert.Equal(new[] { "S1000D Para0 Title", "S1000D RandList", "S1000D NumberedList", "Normal" },
                    word.Doc.Paragraphs.Select(StyleOf).ToArray());

                Ui.Find<CheckBox>(pane, "checkBoxAutoConvertBulletLists").Checked = false;
                Ui.Find<CheckBox>(pane, "checkBoxAutoConvertNumberedLists").Checked = false;
                Ui.Find<CheckBox>(pane, "checkBoxAutoConvertStylesToIgnore").Checked = true;
                // Three more boxes, two Yes then OK, take said[4] to said[6], so said[6] is the
                // second completion message.
                for (int i = 0; i < 3; i++) Ui.WhenMessageBox(said.Add, i < 2 ? "Yes" : "OK");
                Ui.Press(pane, "buttonPreProcess");
                // Word's Paragraphs collection is 1-based, so index 4 is the fourth paragraph,
                // "Plain".
                Assert.Equal("S1000D Ignore", StyleOf(word.Doc.Paragraphs[4]));
            });
            // The first pass maps one paragraph, the heading; the list paragraphs are not counted
            // here.
            Assert.Equal("Pre-procesing complete. 1 have been changed to the mapped S1000D styles.", said[3]);
            // The heading was already converted, so the second pass maps none.
            Assert.Equal("Pre-procesing complete. 0 have been changed to the mapped S1000D styles.", said[6]);
        }

        [Fact]
        public void L8_ValidationStopsOnAContextRuleBreakWithItsMessage()
        {
            TestHome.Fresh();
            WriteDmrl();
            // "\v" becomes a manual line break inside the first step, and the two adjacent Step
            // Title paragraphs break the context rule.
            string path = Docx("manual", "Open the panel\vRemove the cover", "Pump", "Valve", "Remove the valve.");
            string said = null;
            Ui.Run(() =>
            {
                Word.Document doc;
                LegacyTaskPane pane = Workbench(path, out doc);
                SetStyle(doc, "Open", "S1000D Step1");
                SetStyle(doc, "Pump", "S1000D Step Title");
                SetStyle(doc, "Valve", "S1000D Step Title");
                SetStyle(doc, "Remove the valve", "S1000D Step1");
                // The container spans from the step through the final step, so both step titles
                // lie inside it.
                Container(pane, doc, "Open", "Remove the valve", "radioButtonProcedural", 0);

                Ui.WhenMessageBox(t => said = t);
                Ui.Press(pane, "buttonGo");

                // GlobalVars.valWindow holds the validation window the run opened; its message box
                // lists each broken rule.
                string window = Ui.Find<RichTextBox>(GlobalVars.valWindow, "richTextBoxMessages").Text;
                Assert.Contains("Cannot have a S1000D Step Title after a S1000D Step Title.", window);
                Assert.Contains("There were valdation errors.", window);
                // The manual line break became a paragraph break (not the text "^p").
                Assert.DoesNotContain("^p", doc.Range().Text);
                Assert.Contains("Open the panel\rRemove the cover\r", doc.Range().Text);
                // The paragraph made from the text after the line break keeps the Step1 style of
                // the original paragraph.
                Assert.Equal("S1000D Step1", StyleOf(doc.Paragraphs.First(p => p.Range.Text.StartsWith("Remove the cover"))));
            });
            Assert.Equal("Validation Failed. See Validation Window for details", said);
        }

        [Fact]
        public void L8_ValidationFailsOnSupportEquipmentInADescriptiveContainer()
        {
            TestHome.Fresh();
            WriteDmrl();
            // A descriptive container wraps the support equipment paragraph, which is not allowed
            // in that module type.
            string path = Docx("manual", "About the pump", "Torque wrench, TW-88, 2", "The pump moves fuel.");
            List<string> said = new List<string>();
            Ui.Run(() =>
            {
                Word.Document doc;
                LegacyTaskPane pane = Workbench(path, out doc);
                SetStyle(doc, "About", "S1000D Para0 Title");
                SetStyle(doc, "The pump", "S1000D ParaText");
                DoubleClickOn(pane, doc, "Torque wrench, TW-88, 2", "Support Equipment Item");
                Container(pane, doc, "About", "The pump", "radioButtonDescriptive", 1);
                // Two handlers capture the rule message and then the failure notice, in that
                // order.
                Ui.WhenMessageBox(said.Add);
                Ui.WhenMessageBox(said.Add);
                Ui.Press(pane, "buttonGo");
            });
            Assert.Equal(new[] { "You cannot have Support Equipment listed in Descriptive DMs.", "Validation Failed. See Validation Window for details" }, said);
        }

        [Fact]
        public void L8_ValidationWalksOverChartsToTheContainerEndAndFailsMisplacedSafety()
        {
            TestHome.Fresh();
            WriteDmrl();
            // Besides text, the document holds an inline chart and two empty paragraphs between
            // the steps and the close-up text.
            string path = Docx("manual", "Read the manual.", "Do not bend the pipes.", "Wear gloves.", "[chart]", "", "Remove the pump.",
                "Close the panel.", "", "Requirements after job completion", "Fit the cover.", "About the pump", "Hot surface.", "The pump moves fuel.");
            string said = null, window = null;
            Ui.Run(() =>
            {
                Word.Document doc;
                LegacyTaskPane pane = Workbench(path, out doc);
                // Each entry holds the start of a paragraph's text, a colon, and the part of the
                // style name after "S1000D ".
                string[] styles = { "Read:NOTE", "Do not:CAUTION", "Wear:NOTE", "/:Ignore", "Remove:Step1", "Close:Close Up <closereq>",
                    "Requirements:Comment", "Fit:Close Up <closereq>", "About:Para0 Title", "Hot:WARNING", "The pump:ParaText" };
                foreach (string s in styles) SetStyle(doc, s.Split(':')[0], "S1000D " + s.Split(':')[1]);
                Container(pane, doc, "Read", "Fit", "radioButtonProcedural", 0);
                Container(pane, doc, "About", "The pump", "radioButtonDescriptive", 1);
                // The safety conditions hold note, caution, note in that order.
                SelectParagraphs(doc, "Read", "Wear");
                DoubleClick(pane, "Safety Conditions");
                SelectParagraphs(doc, "Hot", null);
                DoubleClick(pane, "Safety Conditions");

                Ui.WhenMessageBox(t => said = t);
                Ui.Press(pane, "buttonGo");
                // The window text is read inside Ui.Run, while the window still exists.
                window = Ui.Find<RichTextBox>(GlobalVars.valWindow, "richTextBoxMessages").Text;
            });
            // The chart (an inline shape, no figure) among ignored paragraphs is stepped over, both ways.
            Assert.Equal("Validation Failed. See Validation Window for details", said);
            // A caution out of order fails the safety conditions, though the last note passes.
            Assert.Contains("DM Failed Safety Condition check", window);
            // Close-up steps end the module: before that heading and at the container's end.
            Assert.DoesNotContain("Close Up requirements", window);
            Assert.Contains("Descriptive DM Failed Validation", window);
        }

        [Fact]
        public void L8_RunValidatesThenTheBuildWritesEachContainerAndItsIcnUnder42And23()
        {
            TestHome.Fresh();
            WriteDmrl();
            // "[picture]" puts an inline PNG right after the "Fuel pump" figure title, so the
            // procedural module gets one figure and one graphic.
            string path = Docx("manual", "Fuel is flammable.", "Torque wrench, TW-88, 2", "Disconnect the battery.", "Fuel pump", "[picture]",
                "Remove the pump.", "About the pump", "The pump moves fuel.", "End");
            List<string> said = new List<string>();
            XDocument dm42 = null, desc42 = null, dm23 = null;
            string[] checks = null;
            Ui.Run(() =>
            {
                Word.Document doc;
                LegacyTaskPane pane = Workbench(path, out doc);
                SetStyle(doc, "Fuel is", "S1000D WARNING");
                SetStyle(doc, "Disconnect", "S1000D Step1");
                SetStyle(doc, "Fuel pump", "S1000D Figure Title");
                SetStyle(doc, "Remove", "S1000D Step1");
                SetStyle(doc, "About", "S1000D Para0 Title");
                SetStyle(doc, "The pump", "S1000D ParaText");
                // The procedural container takes in the warning, the tool, the steps and the
                // figure.
                Container(pane, doc, "Fuel is", "Remove", "radioButtonProcedural", 0);
                Container(pane, doc, "About", "The pump", "radioButtonDescriptive", 1);
                SelectParagraphs(doc, "Fuel is", null);
                DoubleClick(pane, "Safety Conditions");
                DoubleClickOn(pane, doc, "Torque wrench, TW-88, 2", "Support Equipment Item");
                ToolPart(pane, doc, "Torque wrench", "Nomenclature");
                // Only the nomenclature and part number are tagged; the build reads name and
                // partNumber from these.
                ToolPart(pane, doc, "TW-88", "Part Number");

                // With the schema check and two modules, each run yields five messages: two
                // answered before Go and three after it.
                dm42 = RunAndBuild(pane, doc, said, true, 2);
                // The descriptive module is written under DescDmc with the same suffix as FullDmc.
                desc42 = XDocument.Load(Path.Combine(GlobalVars.pathToOutput, DescDmc + "_001-00_EN-US.xml"));
                // One passFail entry per module is expected in the validation results file.
                checks = XDocument.Load(GlobalVars.pathToValidationFile).Descendants("passFail").Select(e => e.Value).ToArray();
                // The second build uses the 2.3 schema, whose element names differ (dmaddres,
                // incode, mainfunc, step1, boardno).
                Setting("defaultSchema", "S1000D 2.3 XML");
                // Overwriting lets the second build replace the files the first build wrote under
                // the same names.
                Ui.Find<CheckBox>(pane, "checkBoxOverWritePreviousBuilds").Checked = true;
                dm23 = RunAndBuild(pane, doc, said, false, 2);
            }, 180);

            // The messages come in order: validation success, then the first page-credit notice;
            // index 4 is the first run's count and index 9 the second's.
            Assert.Equal("Word Document Validation Successful! \n\nClick OK to build S1000D Data Modules", said[0]);
            Assert.StartsWith("No Page Credit file path specified in Settings.", said[1]);
            Assert.Equal("Successfully created 2 Data Modules.", said[4]);
            Assert.Equal("Successfully created 2 Data Modules.", said[9]);
            Assert.Equal(new[] { "Pass", "Pass" }, checks);

            // The first dmCode is the module's own code, from DMRL record 0.
            XElement code = dm42.Descendants("dmCode").First();
            Assert.Equal("AB", (string)code.Attribute("modelIdentCode"));
            Assert.Equal("520", (string)code.Attribute("infoCode"));
            Assert.Equal("Fuel pump", dm42.Descendants("techName").Single().Value);
            Assert.Equal(new[] { "Disconnect the battery.", "Remove the pump." },
                dm42.Descendants("mainProcedure").Elements("proceduralStep").Select(s => s.Element("para").Value).ToArray());
            Assert.Equal("Fuel is flammable.", dm42.Descendants("reqSafety").Descendants("warning").Single().Value);
            XElement tool = dm42.Descendants("reqSupportEquips").Descendants("supportEquipDescr").Single();
            Assert.Equal("Torque wrench", tool.Element("name").Value);
            Assert.Equal("TW-88", tool.Descendants("partNumber").Single().Value);
            // The graphic's ICN also names the PNG the build copies to the output folder.
            string icn = (string)dm42.Descendants("graphic").Single().Attribute("infoEntityIdent");
            Assert.Equal("Fuel pump", dm42.Descendants("figure").Single().Element("title").Value);
            Assert.True(File.Exists(Path.Combine(GlobalVars.pathToOutput, icn + ".png")));
            Assert.Equal("The pump moves fuel.", desc42.Descendants("description").Descendants("para").Single().Value);

            Assert.Equal(new[] { "Disconnect the battery.", "Remove the pump." },
                dm23.Descendants("mainfunc").Elements("step1").Select(s => s.Element("para").Value).ToArray());
            Assert.Equal("520", dm23.Descendants("dmaddres").Single().Descendants("incode").Single().Value);
            string board = (string)dm23.Descendants("graphic").Single().Attribute("boardno");
            // The 2.3 build numbers its graphic differently from the 4.2 ICN, and also writes a
            // PNG under that name.
            Assert.NotEqual(icn, board);
            Assert.True(File.Exists(Path.Combine(GlobalVars.pathToOutput, board + ".png")));
        }

        // ------------------------------------------------------------------ helpers

        /// <summary>Run (validation pass; OK to build; the page-credit check refuses, as it must),
        /// then the build pass behind that check: BreakUpWordDoc.splitDoc(doc, false). With parse,
        /// the schema check runs and its results form is shown.</summary>
        internal static XDocument RunAndBuild(LegacyTaskPane pane, Word.Document doc, List<string> said, bool parse, int modules)
        {
            // The parse box decides whether the schema check runs and its results form appears.
            Ui.Find<CheckBox>(pane, "checkBoxParse").Checked = parse;
            // Two boxes are answered before Go: the validation success, where OK starts the build,
            // and the first page-credit message.
            Ui.WhenMessageBox(said.Add, "OK");
            Ui.WhenMessageBox(said.Add, "OK");
            Ui.Press(pane, "buttonGo");
            // Each module's page-credit count (no credit file here: its message), then the count.
            for (int i = 0; i <= modules; i++) Ui.WhenMessageBox(said.Add, "OK");
            // The results form is closed so the run can go on.
            if (parse) Ui.WhenForm("FormValidationResults", f => f.Close());
            // BreakUpWordDoc is reached by name in the converter's assembly, and splitDoc is
            // called on a new instance with the document and false.
            Type split = typeof(GlobalVars).Assembly.GetType("S1000Dconverter.BreakUpWordDoc");
            split.GetMethod("splitDoc").Invoke(Activator.CreateInstance(split), new object[] { doc, false });
            string built = Path.Combine(GlobalVars.pathToOutput, FullDmc + ".xml");
            // Returns the procedural module written under FullDmc, or null if that file was not
            // written.
            return File.Exists(built) ? XDocument.Load(built) : null;
        }

        /// <summary>The settings reread and the mode set, as the ribbon's "Convert Word to S1000D"
        /// does around its licence check; then what it calls behind the check; the pane docked.</summary>
        internal static LegacyTaskPane Workbench(WordHost word)
        {
            ReadSettings();
            GlobalVars.mode = "legacy";
            // RunS1000DWorkbench is a non-public instance method, so it is invoked through
            // reflection with no arguments on the host's ribbon.
            typeof(Ribbon1).GetMethod("RunS1000DWorkbench", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(word.Ribbon, null);
            // The workbench pane is taken as the last pane added.
            LegacyTaskPane pane = (LegacyTaskPane)word.Panes[word.Panes.Count - 1].Control;
            ShowDocked(pane, 300, 950, "S1000D");
            return pane;
        }

        /// <summary>Inside Ui.Run: Word with the document at path opened, Workbench, then body.</summary>
        static void OnWorkbench(string path, Action<WordHost, LegacyTaskPane> body)
        {
            Ui.Run(() =>
            {
                WordHost word = WordHost.Start(path);
                // Workbench runs before the body, so the body always gets a pane that is already
                // docked.
                body(word, Workbench(word));
            });
        }

        /// <summary>Word with the document at path opened, then Workbench.</summary>
        internal static LegacyTaskPane Workbench(string path, out Word.Document doc)
        {
            WordHost word = WordHost.Start(path);
            doc = word.Doc;
            return Workbench(word);
        }

        /// <summary>A DMRL of two records (procedural 520 and descriptive 040), named in the settings.</summary>
        internal static string WriteDmrl()
        {
            // The dmc text glues section to subsection, disassembly code to its variant, and info
            // code to its variant; a new record has dmAllocated empty until a container claims it.
            Func<string[], string, string, XElement> record = (c, tech, info) => new XElement("datamodule",
                new XElement("dmc", "DMC-" + c[0] + "-" + c[1] + "-" + c[2] + "-" + c[3] + c[4] + "-" + c[5] + "-" + c[6] + c[7] + "-" + c[8] + c[9] + "-" + c[10]),
                new XElement("modelic", c[0]), new XElement("sdc", c[1]), new XElement("chapnum", c[2]), new XElement("section", c[3]),
                new XElement("subsect", c[4]), new XElement("subject", c[5]), new XElement("discode", c[6]), new XElement("discodev", c[7]),
                new XElement("incode", c[8]), new XElement("incodev", c[9]), new XElement("itemloc", c[10]),
                new XElement("techname", tech), new XElement("infoname", info), new XElement("status", "New"), new XElement("dmAllocated", ""));
            // The clone keeps Codes unchanged; the descriptive record differs only in info code
            // 040.
            string[] desc = (string[])Codes.Clone();
            desc[8] = "040";
            string path = Path.Combine(TestHome.Home, "dmrl.xml");
            new XDocument(new XElement("dmrl", record(Codes, "Fuel pump", "Remove procedure"), record(desc, "Fuel pump", "Description"))).Save(path);
            // The settings point at this file, so the picker and the build read these two records.
            Setting("dmrl", path);
            return path;
        }

        static XElement Record(string dmrl, int i)
        {
            // The file is reloaded on each call, so the result shows what the pane last wrote; i
            // is zero-based.
            return XDocument.Load(dmrl).Descendants("datamodule").ElementAt(i);
        }

        /// <summary>L1: the paragraphs selected, "DM Container" double-clicked, the type ticked and
        /// that DMRL row chosen in DMRLpicker (shown modeless), after choose if given; returns the new container.</summary>
        internal static Word.ContentControl Container(LegacyTaskPane pane, Word.Document doc, string first, string last, string type, int row, Action<Form> choose = null)
        {
            SelectParagraphs(doc, first, last);
            // The count before lets the helper wait for the new control to appear after Select.
            int before = doc.ContentControls.Count;
            Form picker = null;
            Ui.WhenForm("DMRLpicker", f =>
            {
                Ui.Find<RadioButton>(f, type).Checked = true;
                DataGridView grid = Ui.Find<DataGridView>(f, "dataGridViewDMRL");
                // Clearing first leaves the requested row as the only selected one.
                grid.ClearSelection();
                grid.Rows[row].Selected = true;
                // The form is kept so the test can act on it after the handler returns, since the
                // picker stays open.
                picker = f;
            });
            DoubleClick(pane, "DM Container");
            Ui.WaitUntil(() => picker != null);
            // choose runs before the helper's own Select press; L1 uses it to make a first Select
            // fail.
            if (choose != null) choose(picker);
            Ui.Press(picker, "buttonSelect");
            Ui.WaitUntil(() => doc.ContentControls.Count > before);
            // The new container is the one titled "P*" or "D*" that holds the first paragraph's
            // text; a null title counts as empty, and Single throws if two containers match.
            return doc.ContentControls.Single(c => ((c.Title ?? "").StartsWith("P*") || (c.Title ?? "").StartsWith("D*")) && c.Range.Text.Contains(first));
        }

        static List<string> Items(LegacyTaskPane pane)
        {
            // The pane's entries are returned as strings, in list order.
            return Ui.Find<ListBox>(pane, "listBox1").Items.Cast<object>().Select(o => o.ToString()).ToList();
        }

        /// <summary>Double-clicks the pane's list entry (on the item, as the mouse would).</summary>
        internal static void DoubleClick(LegacyTaskPane pane, string item)
        {
            // Two clicks, sent to the list box's double-click handler.
            Mouse(pane, item, "OnMouseDoubleClick", 2);
        }

        /// <summary>L2's right-click menu: a click on the entry fills the pane's menu, whose item is then chosen.</summary>
        static void ContextMenuItem(LegacyTaskPane pane, string item, string menuItem)
        {
            Mouse(pane, item, "OnMouseClick", 1);
            // The menu is the pane's private field "cm", which the click handler fills; it is read
            // through reflection.
            ContextMenu menu = (ContextMenu)typeof(LegacyTaskPane).GetField("cm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pane);
            // The entry must match the text exactly; Single throws if it is missing or appears
            // twice.
            menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == menuItem).PerformClick();
        }

        /// <summary>The text selected, then the pane's entry double-clicked.</summary>
        static void DoubleClickOn(LegacyTaskPane pane, Word.Document doc, string text, string item)
        {
            SelectText(doc, text);
            DoubleClick(pane, item);
        }

        /// <summary>The text of a support equipment item selected and tagged as that part of it (L2).</summary>
        static void ToolPart(LegacyTaskPane pane, Word.Document doc, string text, string menuItem)
        {
            SelectText(doc, text);
            ContextMenuItem(pane, "Support Equipment Item", menuItem);
        }

        static void Mouse(LegacyTaskPane pane, string item, string handler, int clicks)
        {
            ListBox list = Ui.Find<ListBox>(pane, "listBox1");
            // An unknown item gives -1, and GetItemRectangle then throws, so a wrong name fails
            // here.
            int i = Items(pane).IndexOf(item);
            list.SelectedIndex = i;
            // The point sits 5 pixels in from the left edge and halfway down the item, so the
            // handler sees a position on that entry.
            Rectangle r = list.GetItemRectangle(i);
            // The mouse handlers are protected members of Control, so they are invoked through
            // reflection with a left-button event.
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, clicks, r.X + 5, r.Y + r.Height / 2, 0) });
        }

        internal static Word.ContentControl Control(Word.Document doc, string title)
        {
            // Single throws if no control or more than one control has the title.
            return doc.ContentControls.Single(c => c.Title == title);
        }

        static List<string> StyleNames(Word.Document doc)
        {
            // Only styles whose local name starts with "S1000D" are counted.
            return doc.Styles.Select(s => s.NameLocal).Where(n => n.StartsWith("S1000D")).ToList();
        }

        internal static string StyleOf(Word.Paragraph p)
        {
            // get_Style returns an object that holds the Style.
            object style = p.get_Style();
            return ((Word.Style)style).NameLocal;
        }

        internal static void SetStyle(Word.Document doc, string start, string style)
        {
            // set_Style takes its argument by ref, so the name is boxed into an object first.
            object name = style;
            // The first paragraph whose text starts with start is styled; later matches are left
            // alone.
            doc.Paragraphs.First(p => p.Range.Text.StartsWith(start)).set_Style(ref name);
        }

        static void SelectParagraphs(Word.Document doc, string first, string last)
        {
            Word.Range a = doc.Paragraphs.First(p => p.Range.Text.StartsWith(first)).Range;
            // With no last paragraph, the range covers just the first one, its paragraph mark
            // included.
            Word.Range b = last == null ? a : doc.Paragraphs.First(p => p.Range.Text.StartsWith(last)).Range;
            doc.Range(a.Start, b.End).Select();
        }

        static Word.Range Find(Word.Document doc, string text)
        {
            // Every offset is tried in turn, comparing a range of the text's length, so the first
            // match wins; each step costs a COM call.
            for (int p = 0; p + text.Length <= doc.Range().End; p++)
            {
                if (doc.Range(p, p + text.Length).Text == text) return doc.Range(p, p + text.Length);
            }
            // With no match, the exception names the missing text.
            throw new Exception("Text not found: " + text);
        }

        internal static void SelectText(Word.Document doc, string text)
        {
            Find(doc, text).Select();
        }

        internal static void Caret(Word.Document doc, string after)
        {
            int end = Find(doc, after).End;
            // The collapsed range at the match's end puts the insertion point right after that
            // text.
            doc.Range(end, end).Select();
        }

        /// <summary>Each paragraph's text and its runs' highlight colour, as saved.</summary>
        static string[] Highlights(string path)
        {
            // The package is opened read-only, after the test has saved the document.
            using (WordprocessingDocument pkg = WordprocessingDocument.Open(path, false))
            {
                // Each paragraph gives "text:colours", with distinct highlight values joined by
                // commas, and nothing after the colon when a paragraph has none.
                return pkg.MainDocumentPart.Document.Body.Elements<W.Paragraph>().Select(p => p.InnerText + ":" + string.Join(",",
                    p.Descendants<W.Highlight>().Select(h => h.Val.InnerText).Distinct())).ToArray();
            }
        }

        /// <summary>A .docx in $HOME: one paragraph per entry ("\v" a manual line break), with the
        /// prefixes "H:" (style Legacy Heading), "*" (bullet list), "#" (numbered list), or the
        /// entry "[picture]" (an inline PNG) or "[chart]" (an inline chart).</summary>
        internal static string Docx(string name, params string[] paragraphs)
        {
            string path = Path.Combine(TestHome.Home, name + ".docx");
            using (WordprocessingDocument pkg = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = pkg.AddMainDocumentPart();
                // Two paragraph styles: Normal as the default, and Legacy Heading (id
                // LegacyHeading) based on Normal, for "H:" entries.
                main.AddNewPart<StyleDefinitionsPart>().Styles = new W.Styles(
                    new W.Style(new W.StyleName { Val = "Normal" }) { Type = W.StyleValues.Paragraph, StyleId = "Normal", Default = true },
                    new W.Style(new W.StyleName { Val = "Legacy Heading" }, new W.BasedOn { Val = "Normal" }) { Type = W.StyleValues.Paragraph, StyleId = "LegacyHeading" });
                // Abstract lists 0 (bullet) and 1 (decimal) are used through instances 1 and 2,
                // which Paragraph picks for "*" and "#".
                main.AddNewPart<NumberingDefinitionsPart>().Numbering = new W.Numbering(
                    List(0, W.NumberFormatValues.Bullet, "\u2022"), List(1, W.NumberFormatValues.Decimal, "%1."),
                    new W.NumberingInstance(new W.AbstractNumId { Val = 0 }) { NumberID = 1 },
                    new W.NumberingInstance(new W.AbstractNumId { Val = 1 }) { NumberID = 2 });
                W.Body body = new W.Body();
                // Paragraphs are appended in the order given.
                foreach (string p in paragraphs) body.Append(Paragraph(main, p));
                main.Document = new W.Document(body);
            }
            return path;
        }

        static W.AbstractNum List(int id, W.NumberFormatValues format, string text)
        {
            // A single level 0 that starts at 1, with the given format and level text.
            return new W.AbstractNum(new W.Level(new W.StartNumberingValue { Val = 1 }, new W.NumberingFormat { Val = format },
                new W.LevelText { Val = text }) { LevelIndex = 0 }) { AbstractNumberId = id };
        }

        static W.Paragraph Paragraph(MainDocumentPart main, string text)
        {
            W.ParagraphProperties props = new W.ParagraphProperties();
            // Only one prefix is honoured, and it is stripped before the remaining text is
            // checked.
            if (text.StartsWith("H:"))
            {
                props.ParagraphStyleId = new W.ParagraphStyleId { Val = "LegacyHeading" };
                text = text.Substring(2);
            }
            else if (text.StartsWith("*") || text.StartsWith("#"))
            {
                // Level 0 of list 1 for "*", or of list 2 for "#".
                props.NumberingProperties = new W.NumberingProperties(new W.NumberingLevelReference { Val = 0 },
                    new W.NumberingId { Val = text[0] == '*' ? 1 : 2 });
                text = text.Substring(1);
            }
            W.Run run = new W.Run();
            // The check follows prefix stripping, so "*[picture]" would give a picture in a bullet
            // paragraph.
            if (text == "[picture]")
            {
                run.Append(Picture(main));
            }
            else if (text == "[chart]")
            {
                // An 8-by-8-pixel extent (76200 EMU); the graphic data has only the chart URI and
                // no child element.
                run.Append(new W.Drawing(new DW.Inline(new DW.Extent { Cx = 76200, Cy = 76200 }, new DW.DocProperties { Id = 2U, Name = "Chart 1" },
                    new A.Graphic(new A.GraphicData { Uri = "http://schemas.openxmlformats.org/drawingml/2006/chart" }))));
            }
            else
            {
                // Each "\v" becomes a w:br, which Word reads back as a manual line break; "" gives
                // a single empty text run.
                string[] lines = text.Split('\v');
                for (int i = 0; i < lines.Length; i++)
                {
                    if (i > 0) run.Append(new W.Break());
                    // Preserve keeps leading and trailing spaces that XML would otherwise drop.
                    run.Append(new W.Text(lines[i]) { Space = SpaceProcessingModeValues.Preserve });
                }
            }
            return new W.Paragraph(props, run);
        }

        static W.Drawing Picture(MainDocumentPart main)
        {
            // The PNG is stored as an image part of the main document part, and the blip below
            // refers to it by relationship id.
            ImagePart image = main.AddImagePart(ImagePartType.Png);
            using (Bitmap bitmap = new Bitmap(8, 8))
            using (MemoryStream png = new MemoryStream())
            {
                // One red pixel keeps the 8-by-8 image from being fully blank.
                bitmap.SetPixel(2, 2, Color.Red);
                bitmap.Save(png, ImageFormat.Png);
                // The stream is rewound after Save, otherwise FeedData would read from its end and
                // store nothing.
                png.Position = 0;
                image.FeedData(png);
            }
            // At 9525 EMU per pixel (96 dpi), 8 pixels gives 76200 EMU, the same size as the
            // chart.
            long size = 8 * 9525;
            // The docPr id 1 differs from the chart's id 2, so a document holding both has
            // distinct drawing ids.
            return new W.Drawing(new DW.Inline(new DW.Extent { Cx = size, Cy = size }, new DW.DocProperties { Id = 1U, Name = "Picture 1" },
                new A.Graphic(new A.GraphicData(new PIC.Picture(
                    new PIC.NonVisualPictureProperties(new PIC.NonVisualDrawingProperties { Id = 0U, Name = "pump.png" }, new PIC.NonVisualPictureDrawingProperties()),
                    new PIC.BlipFill(new A.Blip { Embed = main.GetIdOfPart(image) }, new A.Stretch(new A.FillRectangle())),
                    new PIC.ShapeProperties(new A.Transform2D(new A.Offset { X = 0, Y = 0 }, new A.Extents { Cx = size, Cy = size }),
                        new A.PresetGeometry { Preset = A.ShapeTypeValues.Rectangle })))
                { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" })));
        }
    }
}
