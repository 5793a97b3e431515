/*
 * Provides the Word task pane that drives conversion of the active Word document into S1000D data
 * modules, in a mode read from GlobalVars.mode ("legacy", "newProc", "newDesc", or any other
 * value). The list box offers markup items: double-clicking one either opens a picker form or
 * wraps the selection in a content control through the shared ContentControlTagging helper, and a
 * left-click on one of the three resource items fills a context menu that right-click then shows.
 * The Run button copies every checkbox into GlobalVars flags, calls BreakUpWordDoc once to
 * validate and, if the user confirms, again to build. Non-legacy runs first save a "_tmp" copy of
 * the document and work on it, switching back to the original afterwards. The other buttons
 * highlight paragraphs without an S1000D style, apply optional automatic conversions, and rename
 * styles from the style-mapper XML file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using Word = Microsoft.Office.Interop.Word;

namespace S1000Dconverter
{
    public partial class LegacyTaskPane : UserControl
    {
        #region Global Variables
        /// <summary>
        /// Settings reader; buttonGo_Click reloads the defaults through it, with an empty argument,
        /// at the start of every Run.
        /// </summary>
        ReadWriteSettings defaults = new ReadWriteSettings();
        /// <summary>
        /// The document that all tagging, highlighting and processing calls act on. It is set to
        /// the active document when the pane is created, then pointed at the "_tmp" copy and back
        /// again during non-legacy runs, so each handler uses whatever it holds at the moment it
        /// runs.
        /// </summary>
        Word.Document currentDocument;
        /// <summary>
        /// Single helper that inserts content controls; every list-box and context-menu tagging
        /// action goes through it.
        /// </summary>
        ContentControlTagging preTag = new ContentControlTagging();
        /// <summary>
        /// Holds the count computed by GetNextPararefSequencenumber; that method resets it to zero
        /// on each call, so it carries nothing from one call to the next.
        /// </summary>
        int sequenceNumber;
        /// <summary>
        /// Path of the "_tmp" working copy, mirrored into GlobalVars.tempFileName; it stays empty
        /// until a non-legacy Run creates the copy.
        /// </summary>
        string tmpFileName;
        /// <summary>
        /// Right-click menu for the list box; PopulateListBox replaces it and listBox1_MouseClick
        /// adds entries to it for the clicked item.
        /// </summary>
        ContextMenu cm;
        /// <summary>
        /// Running total for one pre-processing pass: reset to zero when the user confirms
        /// pre-processing and raised by one in ChangeStylesInDocument for every restyled paragraph.
        /// </summary>
        int paragraphsChanged;
        /// <summary>
        /// Copy of GlobalVars.mode taken in PopulateListBox. buttonGo_Click branches on this copy,
        /// while the double-click handler and the Cancel path of Run read GlobalVars.mode directly.
        /// </summary>
        string conversionMode;
        #endregion

        #region S1000D Menu Functions        
        /// <summary>
        /// The active document is captured before the controls exist. InitializeComponent has to
        /// run before PopulateListBox, because that method hides, disables and relabels controls
        /// that InitializeComponent creates; clearing both temp-file names means no copy path is
        /// set until a non-legacy Run makes one.
        /// </summary>
        public LegacyTaskPane()
        {
            currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
            tmpFileName = string.Empty;
            GlobalVars.tempFileName = string.Empty;
            InitializeComponent();
            PopulateListBox();
        }

        /// <summary>
        /// Builds the list-box items for the current mode and adjusts the rest of the pane to
        /// match. Empty strings act as spacer rows; double-clicking one matches no case and does
        /// nothing. In every non-legacy branch the non-S1000D styles and style-mapping groups are
        /// hidden and the auto-convert options, the graphic-error option and Pre-process are
        /// disabled, which leaves only the overwrite, CGM and parse checkboxes usable.
        /// </summary>
        private void PopulateListBox()
        {
            List<string> listBoxObjects = new List<string>();

            conversionMode = GlobalVars.mode;
            // Legacy mode offers the DM container, the three resource items, safety conditions and
            // references, and hides the BREX checkbox while leaving every other control as
            // designed.
            if (conversionMode == "legacy")
            {
                listBoxObjects.Add("DM Container");
                listBoxObjects.Add("");
                listBoxObjects.Add("Support Equipment Item");
                listBoxObjects.Add("Supply Item");
                listBoxObjects.Add("Spare Item");
                listBoxObjects.Add("");
                listBoxObjects.Add("Safety Conditions");
                listBoxObjects.Add("");
                listBoxObjects.Add("Figure Ref");
                listBoxObjects.Add("Table Ref");
                listBoxObjects.Add("DM Ref");
                listBoxObjects.Add("");
                checkBoxBREX.Visible = false;
            }
            else if (conversionMode == "newProc")
            {
                // Procedural mode offers CIR pickers, references and a step marker. BREX stays
                // visible but disabled here, whereas the legacy, descriptive and fallback branches
                // hide it.
                listBoxObjects.Add("Pick Tool from CIR");
                listBoxObjects.Add("Pick Spare from CIR");
                listBoxObjects.Add("Pick Supply from CIR");
                listBoxObjects.Add("");
                listBoxObjects.Add("Figure Ref");
                listBoxObjects.Add("Table Ref");
                listBoxObjects.Add("Resources Ref");
                listBoxObjects.Add("Step Ref");
                listBoxObjects.Add("DM Ref");
                listBoxObjects.Add("");
                listBoxObjects.Add("");
                listBoxObjects.Add("Step Ref. Marker");
                groupBox4.Visible = false;
                groupBox3.Visible = false;
                checkBoxAutoConvertStylesToIgnore.Enabled = false;
                checkBoxAutoConvertBulletLists.Enabled = false;
                checkBoxAutoConvertNumberedLists.Enabled = false;
                checkBoxAutoConvertBoldItalic.Enabled = false;
                checkBoxIgnoreGraphicValError.Enabled = false;
                buttonPreProcess.Enabled = false;
                checkBoxBREX.Enabled = false;
                buttonGo.Text = "Generate S1000D";
            }
            else if (conversionMode == "newDesc")
            {
                // Descriptive mode offers figure, table, paragraph and DM references plus a
                // paragraph marker, and starts with a spacer row.
                listBoxObjects.Add("");
                listBoxObjects.Add("Figure Ref");
                listBoxObjects.Add("Table Ref");
                listBoxObjects.Add("Para Ref");
                listBoxObjects.Add("DM Ref");
                listBoxObjects.Add("");
                listBoxObjects.Add("");
                listBoxObjects.Add("Para Ref. Marker");
                groupBox4.Visible = false;
                groupBox3.Visible = false;
                checkBoxAutoConvertStylesToIgnore.Enabled = false;
                checkBoxAutoConvertBulletLists.Enabled = false;
                checkBoxAutoConvertNumberedLists.Enabled = false;
                checkBoxAutoConvertBoldItalic.Enabled = false;
                checkBoxIgnoreGraphicValError.Enabled = false;
                buttonPreProcess.Enabled = false;
                checkBoxBREX.Visible = false;
                buttonGo.Text = "Generate S1000D";
            }
            else
            {
                // Any other mode value, including IPD, shows a two-line notice padded with blank
                // rows; none of these texts matches a double-click case.
                listBoxObjects.Add("No items available");
                listBoxObjects.Add("in IPD mode.");                

                listBoxObjects.Add("");
                listBoxObjects.Add("");
                listBoxObjects.Add("");
                listBoxObjects.Add("");
                listBoxObjects.Add("");
                listBoxObjects.Add("");
                groupBox4.Visible = false;
                groupBox3.Visible = false;
                checkBoxAutoConvertStylesToIgnore.Enabled = false;
                checkBoxAutoConvertBulletLists.Enabled = false;
                checkBoxAutoConvertNumberedLists.Enabled = false;
                checkBoxAutoConvertBoldItalic.Enabled = false;
                checkBoxIgnoreGraphicValError.Enabled = false;
                buttonPreProcess.Enabled = false;
                checkBoxBREX.Visible = false;
                buttonGo.Text = "Generate S1000D";
            }          
            
            // Assigning DataSource replaces the whole item list, so a second call, as in the
            // CANCEL case, rebuilds the list from scratch for the current mode.
            listBox1.DataSource = listBoxObjects;
            // Each rebuild starts with a new, empty context menu; listBox1_MouseClick adds the
            // entries later.
            cm = new ContextMenu();
        }

        /// <summary>
        /// Runs a context-menu choice against the current Word selection, tagging it as a
        /// nomenclature, part number or quantity. Any other string does nothing. The three strings
        /// tested here are exactly the entry labels that listBox1_MouseClick passes in its
        /// delegates.
        /// </summary>
        private void ContextMenuItemClicked(string item)
        {            
            if (item == "Nomenclature")
            {
                preTag.AddTagAtSelection(currentDocument, "Nomen", "Name", "nomen");
            }
            else if (item == "Part Number")
            {
                preTag.AddTagAtSelection(currentDocument, "Pnr", "Pnr", "pnr");
            }
            else if (item == "Qty")
            {
                preTag.AddTagAtSelection(currentDocument, "Qty", "Qty", "qty");
            }
        }      

        /// <summary>
        /// A left-click prepares the context menu for the clicked item, so a later right-click on
        /// it shows the matching entries. listBox1.Text is the text of the selected item. The three
        /// resource items get the Nomenclature, Part Number and Qty entries at positions 0, 1 and
        /// 2; the other listed cases only call Dispose, and labels without a case, such as "Step
        /// Ref", leave the menu as it was.
        /// </summary>
        private void listBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns NoMatches for a click below the last item, and then the
            // switch is skipped.
            int index = this.listBox1.IndexFromPoint(e.Location);
            string selected = listBox1.Text;

            if (index != System.Windows.Forms.ListBox.NoMatches)
            {
                switch (selected)
                {
                    case "DM Container":
                        cm.Dispose();
                        break;
                    case "DM Title (Techname)":
                        cm.Dispose();
                        break;
                    case "Support Equipment Item":
                        cm.Dispose();
                        cm.MenuItems.Add(0, new MenuItem("Nomenclature", delegate (Object s, EventArgs f) { ContextMenuItemClicked("Nomenclature"); }));
                        cm.MenuItems.Add(1, new MenuItem("Part Number", delegate (Object s, EventArgs f) { ContextMenuItemClicked("Part Number"); }));
                        cm.MenuItems.Add(2, new MenuItem("Qty", delegate (Object s, EventArgs f) { ContextMenuItemClicked("Qty"); }));
                        break;
                    case "Supply Item":

                        cm.Dispose();
                        cm.MenuItems.Add(0, new MenuItem("Nomenclature", delegate (Object s, EventArgs f) { ContextMenuItemClicked("Nomenclature"); }));
                        cm.MenuItems.Add(1, new MenuItem("Part Number", delegate (Object s, EventArgs f) { ContextMenuItemClicked("Part Number"); }));
                        cm.MenuItems.Add(2, new MenuItem("Qty", delegate (Object s, EventArgs f) { ContextMenuItemClicked("Qty"); }));
                        break;
                    case "Spare Item":

                        cm.Dispose();
                        cm.MenuItems.Add(0, new MenuItem("Nomenclature", delegate (Object s, EventArgs f) { ContextMenuItemClicked("Nomenclature"); }));
                        cm.MenuItems.Add(1, new MenuItem("Part Number", delegate (Object s, EventArgs f) { ContextMenuItemClicked("Part Number"); }));
                        cm.MenuItems.Add(2, new MenuItem("Qty", delegate (Object s, EventArgs f) { ContextMenuItemClicked("Qty"); }));
                        break;
                    case "Random List":
                        cm.Dispose();
                        break;
                    case "Numbered List":
                        cm.Dispose();
                        break;
                    case "Safety Conditions":
                        cm.Dispose();
                        break;
                    case "Figure Ref":
                        cm.Dispose();
                        break;
                    case "Table Ref":
                        cm.Dispose();
                        break;
                    case "DM Ref":
                        cm.Dispose();
                        break;
                }

            }
           
        }

        /// <summary>
        /// Double-click carries out the action for the selected item. Most tagging cases pass the
        /// visible text, a title and a tag value to AddTagAtSelection; the reference cases first
        /// open a modal form and read its answer back from GlobalVars, clearing those values again
        /// afterwards.
        /// </summary>
        private void listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int index = this.listBox1.IndexFromPoint(e.Location);

            string selected = listBox1.Text;
            if (index != System.Windows.Forms.ListBox.NoMatches)
            {
                string FigNoString;
                string itemNoString;
                string TableNoFormatted;

                switch (selected)
                {
                    case "DM Container":
                        // The DMRL picker needs a DMRL path; it is opened with Show, not
                        // ShowDialog, so this handler returns without waiting for it.
                        if (GlobalVars.pathToDMRL != string.Empty)
                        {
                            DMRLpicker dmrlPicker = new DMRLpicker(false);
                            dmrlPicker.Show();
                        }
                        else
                        {
                            MessageBox.Show("Make sure the correct Output schema/Project is selected, and a DMRL file path is present in the Defaults menu.", "No DMRL file chosen");
                        }
                        break;
                    case "DM Title (Techname)":
                        // Each plain tagging case wraps the current selection with fixed text,
                        // title and tag values and opens no dialog.
                        preTag.AddTagAtSelection(currentDocument, "DM Title goes here", "DM Title", "DM Title");
                        break;
                    case "Support Equipment Item":
                        preTag.AddTagAtSelection(currentDocument, "Support Equipment", "Support Equipment", "supequi");
                        break;
                    case "Supply Item":
                        preTag.AddTagAtSelection(currentDocument, "Supply", "Supply", "supply");
                        break;
                    case "Spare Item":
                        preTag.AddTagAtSelection(currentDocument, "Spare", "Spare", "spare");
                        break;
                    case "Safety Conditions":
                        preTag.AddTagAtSelection(currentDocument, "Safety", "Safety", "safety");
                        break;
                    case "Random List":
                        preTag.AddTagAtSelection(currentDocument, "Random List", "Random List", "randlist");
                        break;
                    case "Numbered List":
                        preTag.AddTagAtSelection(currentDocument, "Numbered List", "Numbered List", "seqlist");
                        break;
                    case "Figure Ref":
                        // The figure number is padded to four digits: FigNo "7" becomes "0007", so
                        // with itemNo "3" the tag reads "3, " + figureAttributeName + "0007". A
                        // FigNo that int.Parse cannot read throws here, before any tag is added.
                        FigNoString = "0001";
                        itemNoString = "1";
                        FigureRefForm fr = new FigureRefForm();
                        fr.ShowDialog();
                        if (!string.IsNullOrEmpty(GlobalVars.FigNo))
                        {
                            FigNoString = int.Parse(GlobalVars.FigNo).ToString("0000");                            

                            if (!string.IsNullOrEmpty(GlobalVars.itemNo))
                            {
                                itemNoString = GlobalVars.itemNo;                                
                                // Legacy mode shows the fixed text "Figure ref" in the control;
                                // other modes show the reference string itself, which is also the
                                // tag value.
                                if(GlobalVars.mode == "legacy")
                                {
                                    preTag.AddTagAtSelection(currentDocument, "Figure ref", "Fig Xref", itemNoString + ", " + GlobalVars.figureAttributeName + FigNoString);
                                }
                                else
                                {
                                    preTag.AddTagAtSelection(currentDocument, itemNoString + ", " + GlobalVars.figureAttributeName + FigNoString, "Fig Xref", itemNoString + ", " + GlobalVars.figureAttributeName + FigNoString);
                                }                                
                            }
                            else
                            {
                                if (GlobalVars.mode == "legacy")
                                {
                                    preTag.AddTagAtSelection(currentDocument, "Figure ref", "Fig Xref", GlobalVars.figureAttributeName + FigNoString);
                                }
                                else
                                {
                                    preTag.AddTagAtSelection(currentDocument, GlobalVars.figureAttributeName + FigNoString, "Fig Xref", GlobalVars.figureAttributeName + FigNoString);
                                }
                            }
                        }
                        // Both shared values are cleared whether or not a tag was added, so the
                        // next figure reference starts from an empty form result.
                        GlobalVars.FigNo = null;
                        GlobalVars.itemNo = null;
                        break;
                    case "Table Ref":
                        TableRefForm tab = new TableRefForm();
                        tab.ShowDialog();
                        if (GlobalVars.TableNo != null)
                        {
                            // Same four-digit padding as figures: TableNo "12" becomes "0012", so
                            // the tag is tableAttributeName + "0012".
                            TableNoFormatted = int.Parse(GlobalVars.TableNo).ToString("0000");
                            if (GlobalVars.mode == "legacy")
                            {
                                preTag.AddTagAtSelection(currentDocument, "Table ref", "Table Xref", GlobalVars.tableAttributeName + TableNoFormatted);
                            }
                            else
                            {
                                preTag.AddTagAtSelection(currentDocument, GlobalVars.tableAttributeName + TableNoFormatted, "Table Xref", GlobalVars.tableAttributeName + TableNoFormatted);
                            }
                        }
                        // Cleared after every use so a later Table Ref reads only what its own
                        // dialog set.
                        GlobalVars.TableNo = null;                        
                        break;
                    case "Resources Ref":
                        ResourcePicker res = new ResourcePicker();
                        res.ShowDialog();                       
                        break;
                    case "DM Ref":
                        // Cleared before the dialog opens, so a non-null value afterwards can only
                        // have been set by this dialog.
                        GlobalVars.refDM = null;
                        RefDMForm refDMform = new RefDMForm();
                        refDMform.ShowDialog();
                        if (GlobalVars.refDM != null)
                        {
                            // Builds the data module code from the refDM fields joined by hyphens
                            // in a fixed order, from model identification code to item location
                            // code, after the "DMC-" prefix; the string is both the visible text
                            // and the content of the "RefDM" control.
                            string refDm = "DMC-" + GlobalVars.refDM.modelic + "-" + GlobalVars.refDM.SDC + "-" + GlobalVars.refDM.system + "-" + GlobalVars.refDM.subSystem + "-" + GlobalVars.refDM.subSubSystem + "-" + GlobalVars.refDM.unit + "-" + GlobalVars.refDM.disassemblyCode + "-" + GlobalVars.refDM.disassemblyCodeVariant + "-" + GlobalVars.refDM.infoCode + "-" + GlobalVars.refDM.infoCodeVariant + "-" + GlobalVars.refDM.itemLocationCode;
                            preTag.AddTagAtSelection(currentDocument, refDm, "RefDM", "refdm");
                        }
                        GlobalVars.refDM = null;
                        break;
                    case "Step Ref":
                        // Step and paragraph references share one modal form.
                        AddInternalRef();
                        break;
                    case "Para Ref":
                        AddInternalRef();
                        break;
                    case "Step Ref. Marker":
                        // Step and paragraph markers share one routine, which numbers the markers
                        // itself.
                        SetStepMarkerOnPara();
                        break;
                    case "Para Ref. Marker":
                        SetStepMarkerOnPara();
                        break;
                    case "CANCEL":
                        // Resets the background and rebuilds the items and the context menu for
                        // the current mode.
                        listBox1.BackColor = System.Drawing.Color.White;
                        PopulateListBox();
                        break;
                }
            }
        }

        /// <summary>
        /// Moves the selection to the start of its line (HomeKey with the unit left out uses the
        /// line) and inserts a "RefMarker" control there. With two markers already present the next
        /// number is 3, so the control text is "Ref_3" and the value passed as the tag is "3".
        /// </summary>
        private void SetStepMarkerOnPara()
        {
            Word.Selection selection = Globals.ThisAddIn.Application.Selection;
                        
            Word.Range rng;

            string strSequenceNumber;
            object Unit_OBJ = Type.Missing;
            object Count_OBJ = Type.Missing;
            selection.HomeKey(ref Unit_OBJ, ref Count_OBJ);
            rng = selection.Range;
            
            strSequenceNumber = GetNextPararefSequencenumber().ToString();

            preTag.AddTagAtRange(currentDocument, "Ref_" + strSequenceNumber, "RefMarker", strSequenceNumber, rng);

        }
        private void AddInternalRef()
        {
            InternalParaRefs pr = new InternalParaRefs();
            pr.ShowDialog();
        }

        /// <summary>
        /// Counts the rich-text content controls titled "RefMarker" and returns that count plus
        /// one: none gives 1, four give 5. The title checked here is the one SetStepMarkerOnPara
        /// passes to AddTagAtRange.
        /// </summary>
        private int GetNextPararefSequencenumber()
        {
            sequenceNumber = 0;
            // With no content controls at all, the loop is skipped and the method returns 1.
            if (currentDocument.ContentControls.Count > 0)
            {
                foreach (Word.ContentControl cc in currentDocument.ContentControls)
                {
                    if (cc.Type == Word.WdContentControlType.wdContentControlRichText)
                    {
                        string title = cc.Title;
                        string tag = cc.Tag;
                        Word.Range rng = cc.Range;

                        if (title == "RefMarker")
                        {
                            sequenceNumber += 1;
                        }
                    }
                }
            }
            return sequenceNumber + 1;
        }

        #endregion

        #region Generate Data Modules
        /// <summary>
        /// Runs validation and then the build. The order is: reload defaults, require a DMRL path
        /// in legacy mode, copy the checkboxes into GlobalVars, confirm each checked auto-convert
        /// option, then call the split method with true and, only if that returns true and the user
        /// clicks OK, call it again with false. Nothing is split before all confirmations have been
        /// answered.
        /// </summary>
        private void buttonGo_Click(object sender, EventArgs e)
        {
            defaults.readDefaultsFromSettingsFile(string.Empty);

            if (conversionMode == "legacy")
            {
                if (GlobalVars.pathToDMRL == string.Empty)
                {
                    MessageBox.Show("Select your project DMRL file first.", "Solrazo");
                    return;
                }
            }
            // Each checkbox is mirrored into a shared GlobalVars flag here, before any processing
            // starts, so all of them hold the values from this click.
            if (checkBoxOverWritePreviousBuilds.Checked)
            {
                GlobalVars.OverWritePreviosuBuilds = true;
            }
            else
            {
                GlobalVars.OverWritePreviosuBuilds = false;
            }

            if (checkBoxIgnoreGraphicValError.Checked)
            {
                GlobalVars.IgnoreGraphicValError = true;
            }
            else
            {
                GlobalVars.IgnoreGraphicValError = false;
            }

            if (checkBoxGraphicRefsToCGM.Checked)
            {
                GlobalVars.ConvertGraphicRefsToCGM = true;
            }
            else
            {
                GlobalVars.ConvertGraphicRefsToCGM = false;
            }

            if (checkBoxAutoConvertBoldItalic.Checked)
            {
                GlobalVars.AutoConvertBoldAndItalic = true;
            }
            else
            {
                GlobalVars.AutoConvertBoldAndItalic = false;
            }



            // Each auto-convert option asks for confirmation. Answering No clears that flag and
            // ends Run before anything is split, while flags set earlier in this method keep their
            // new values.
            if (checkBoxAutoConvertStylesToIgnore.Checked)
            {
                DialogResult dr = MessageBox.Show("Any paragraphs which DO NOT have an S1000D style applied will be converted to a S1000D Ignore. \r\nDo you want to continue?", "Auto Convert Styles to S1000D Ignore", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    GlobalVars.AutoConvertStylesToIgnore = true;
                }
                else if (dr == DialogResult.No)
                {
                    GlobalVars.AutoConvertStylesToIgnore = false;
                    return;
                }
            }
            else
            {
                GlobalVars.AutoConvertStylesToIgnore = false;
            }

            if (checkBoxAutoConvertBulletLists.Checked)
            {
                DialogResult dr = MessageBox.Show("Any paragraphs which are formatted as Lists but DO NOT have an S1000D style applied will be converted to a S1000D RandomList. \r\nDo you want to continue?", "Auto Convert Bullet Lists", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    GlobalVars.AutoConvertBulletLists = true;
                }
                else if (dr == DialogResult.No)
                {
                    GlobalVars.AutoConvertBulletLists = false;
                    return;
                }
            }
            else
            {
                GlobalVars.AutoConvertBulletLists = false;
            }

            if (checkBoxAutoConvertNumberedLists.Checked)
            {
                DialogResult dr = MessageBox.Show("Any paragraphs which have an auto-number format but DOES NOT have an S1000D style applied will be converted to an S1000D NuberedList. \r\nThis may have undesired effect. To prevent this, make sure that you have applied 'S1000D styles' to all other paragraphs that may have used a  numbering List format within Word. \r\nDo you want to continue?", "Auto Convert Numbered Lists", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    GlobalVars.AutoConvertNumberedLists = true;
                }
                else if (dr == DialogResult.No)
                {
                    GlobalVars.AutoConvertNumberedLists = false;
                    return;
                }

            }
            else
            {
                GlobalVars.AutoConvertNumberedLists = false;
            }

            if (checkBoxBREX.Checked)
            {
                GlobalVars.BREXcheck = true;
            }
            else
            {
                GlobalVars.BREXcheck = false;
            }

            if (checkBoxParse.Checked)
            {
                GlobalVars.ParseCheck = true;
            }
            else
            {
                GlobalVars.ParseCheck = false;
            }

            // One splitter instance serves both the validation and the build call of this run.
            BreakUpWordDoc breakDoc = new BreakUpWordDoc();
            bool returnValue;

            //Run in legacy mode CSDB input
            if (conversionMode == "legacy")
            {
                // Legacy mode validates the open document in place; no copy is made.
                Cursor.Current = Cursors.WaitCursor;
                returnValue = breakDoc.splitDoc(currentDocument, true);

                Cursor.Current = Cursors.Default;
            }
            else //Run in CIR mode
            {
                // Non-legacy modes work on a saved "_tmp" copy, and currentDocument points at that
                // copy from here on. Both passes and the Cancel restore below rely on this, so
                // without the copy nothing runs.
                if (!CreateCopyOfDocumentForProcessing())
                {
                    return;
                }
                // Placed after the copy is made and before validation, so both the validation pass
                // and the build pass see this flag as true in non-legacy modes.
                GlobalVars.AutoConvertBoldAndItalic = true;                  // If CIR processing then force bold/italic processing

                Cursor.Current = Cursors.WaitCursor;

                returnValue = breakDoc.splitNewDMDoc(currentDocument, true);

                Cursor.Current = Cursors.Default;
            }

            // The boolean from the validation call alone decides which branch runs.
            if (returnValue)
            {
                GlobalVars.valWindow.writeToWindow("\r\r*** All DM Containers successfully validated. ***");
                DialogResult dialogResult = MessageBox.Show("Word Document Validation Successful! \n\nClick OK to build S1000D Data Modules", "Validation", MessageBoxButtons.OKCancel);
                if (dialogResult == DialogResult.OK)
                {
                    // The validation file is emptied only when the user chooses to build, so
                    // Cancel leaves the last results on disk.
                    WipeSchemaValidationFile();

                    if (conversionMode == "legacy")
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // The legacy build runs only when HavePageCredits returns true; otherwise
                        // nothing is built and this handler shows no message.
                        PageCredits pageCred = new PageCredits();

                        bool credits;
                        credits = pageCred.HavePageCredits();

                        if (credits)
                        {
                            breakDoc.splitDoc(currentDocument, false);
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    else
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        breakDoc.splitNewDMDoc(currentDocument, false);
                        // The build closed the copy; the pane goes on with the original.
                        currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
                        Cursor.Current = Cursors.Default;
                    }

                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    // Cancel in non-legacy modes swaps back to the original document; if that
                    // fails, the message names the original path stored by
                    // CreateCopyOfDocumentForProcessing.
                    if(GlobalVars.mode != "legacy")
                    {
                        try
                        {
                            DMfileOperations dmfo = new DMfileOperations();
                            dmfo.RestoreOriginalWordDocAndRemoveTmp();
                            currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
                        }
                        catch
                        {
                            MessageBox.Show("Could not restore the original Word doc. Open it again from " + GlobalVars.wordDocfullFileName);
                        }
                    }

                }
            }
            else if (!returnValue)
            {
                // A non-legacy run goes back to the original document from its "_tmp" copy.
                if (conversionMode != "legacy")
                {
                    // There is no try/catch around this restore, so an exception from it leaves
                    // the handler before the failure message is written.
                    new DMfileOperations().RestoreOriginalWordDocAndRemoveTmp();
                    currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
                }
                // The validation window and a message box both report the failure; the window gets
                // the "fail" marker as its second argument.
                GlobalVars.valWindow.writeToWindow("*** There were valdation errors. Fix any issues before trying again. ***", "fail");
                MessageBox.Show("Validation Failed. See Validation Window for details", "Validation", MessageBoxButtons.OK);
            }

        }

        /// <summary>
        /// Removes every child of the root element and saves, keeping the root and its attributes,
        /// so the file remains loadable XML with no entries. XDocument.Load throws if the path is
        /// missing or the file is not XML.
        /// </summary>
        private void WipeSchemaValidationFile()
        {
            XDocument doc = XDocument.Load(GlobalVars.pathToValidationFile);
            doc.Root.Elements().Remove();
            doc.Save(GlobalVars.pathToValidationFile);
        }

        /// <summary>
        /// Saves the open document, saves it again under its full name plus "_tmp", and opens that
        /// file as the active document. "C:\docs\manual.docx" becomes "C:\docs\manual.docx_tmp".
        /// The original path is kept in GlobalVars so the original can be restored later. Returns
        /// false, after a message, when the copy could not be made.
        /// </summary>
        private bool CreateCopyOfDocumentForProcessing()
        {
            //Create a copy ot the file in tmp file
            try
            {
                // Saving first writes pending edits to the original file, so the original on disk
                // matches what is copied.
                Word.Document doc = Globals.ThisAddIn.Application.ActiveDocument;
                doc.Save();

                //Define the current document
                currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
                // FullName includes folder and extension, so the "_tmp" path sits beside the
                // original.
                string fileName = doc.FullName;

                //Retrieve/store the file name of the open file
                GlobalVars.wordDocfullFileName = fileName;
                tmpFileName = fileName + "_tmp";
                GlobalVars.tempFileName = tmpFileName;

                //Create copy of open word doc
                Word.Document tmpDocument;
                object tmpFile = tmpFileName;
                object missingType = Type.Missing;

                //Save copy of open file as _tmp file
                currentDocument.SaveAs2(ref tmpFile, ref missingType, ref missingType, ref missingType
                    , ref missingType, ref missingType, ref missingType, ref missingType, ref missingType, ref missingType, ref missingType
                    , ref missingType, ref missingType, ref missingType, ref missingType, ref missingType);

                //Open the _tmp file as the open file
                object fName = tmpFileName;
                // The copy is opened by its path and becomes the object the splitting passes
                // receive through currentDocument.
                tmpDocument = Globals.ThisAddIn.Application.Documents.Open(ref fName,
                    ref missingType, ref missingType, ref missingType, ref missingType, ref missingType,
                    ref missingType, ref missingType, ref missingType, ref missingType, ref missingType,
                    ref missingType, ref missingType, ref missingType, ref missingType, ref missingType);
                // Activating it makes it Word's active document, which the rest of the add-in
                // reads through Application.ActiveDocument.
                tmpDocument.Activate();
                currentDocument = tmpDocument;
            }
            catch
            {
                // buttonGo then stops before splitting anything.
                MessageBox.Show("Could not create copy of Word doc for processing");
                // Any exception from saving, copying or opening ends up here, whatever step raised
                // it.
                return false;
            }
            return true;
        }
        #endregion                   

        #region Style/Mapping Functions
        /// <summary>
        /// A right-click first selects the item under the pointer, so the selection matches the
        /// item the user pointed at, then shows the context menu beside it. IndexFromPoint returns
        /// -1 (NoMatches) below the last item, which the test index &gt;= 0 excludes.
        /// </summary>
        private void listBox1_MouseDown(object sender, MouseEventArgs e)
        {
            //If right mouse button clicked
            if (e.Button == MouseButtons.Right)
            {
                int index = this.listBox1.IndexFromPoint(e.Location);

                if (index >= 0)
                {
                    //Select the item under the mouse pointer
                    listBox1.SelectedIndex = index;
                    cm.Show(listBox1, e.Location);  //Show the context menu
                }
            }

        }

        /// <summary>
        /// Every click creates a new Style Mapper pane and adds it to the add-in's task panes, so
        /// repeated clicks add further panes.
        /// </summary>
        private void buttonStyleMapping_Click(object sender, EventArgs e)
        {
            StyleMappingPane styleMapPane = new StyleMappingPane();
            Globals.ThisAddIn.CustomTaskPanes.Add(styleMapPane, "Style Mapper").Visible = true;
        }

        /// <summary>
        /// When Identify is checked, paragraphs whose style name does not start with "S1000D" get a
        /// red highlight and all others have it cleared; when unchecked, every paragraph's
        /// highlight is cleared. The test is case-sensitive, so a style named "s1000d Para" would
        /// be marked red.
        /// </summary>
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            foreach (Word.Paragraph paraObj in currentDocument.Paragraphs)
            {
                // get_Style returns an object that is cast to Style; NameLocal is the name in
                // Word's interface language.
                Word.Style style = (Word.Style)paraObj.get_Style();
                string CSDBApplicableParagraphStyle = style.NameLocal;
                if (checkBoxHightlight.Checked)
                {
                    if (!CSDBApplicableParagraphStyle.StartsWith("S1000D"))
                    {
                        paraObj.Range.HighlightColorIndex = Word.WdColorIndex.wdRed;
                    }
                    else
                    {
                        paraObj.Range.HighlightColorIndex = Word.WdColorIndex.wdAuto;
                    }
                }
                else
                {
                    paraObj.Range.HighlightColorIndex = Word.WdColorIndex.wdAuto;
                }
            }
        }

        /// <summary>
        /// Pre-processing asks once overall, then once per checked option. Answering No on the
        /// Ignore option ends the whole operation, while No on either list option only clears its
        /// flag and carries on. Once the first question is answered Yes, style mapping always runs
        /// at the end.
        /// </summary>
        private void buttonPreProcess_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Are you sure you want to pre-process this document and convert any mapped Styles to the new S1000D Styles? It is advisable to take a backup before you run this operation.", "Pre-Process the Document", MessageBoxButtons.YesNo);

            if (dialogResult == DialogResult.Yes)
            {
                paragraphsChanged = 0;

                //If the auto style checkbox is checked...
                if (checkBoxAutoConvertStylesToIgnore.Checked)
                {
                    dialogResult = MessageBox.Show("You have chosen to auto-convert any unstyled paragraphic to S1000D Ignore.\r\nAny paragraphs which DO NOT have an S1000D style applied will be converted to a S1000D Ignore. \r\nDo you want to continue?", "Auto Convert Styles to S1000D Ignore", MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.Yes)
                    {
                        // The flag is set before the conversion call runs.
                        GlobalVars.AutoConvertStylesToIgnore = true;
                        foreach (Word.Paragraph para in currentDocument.Paragraphs)
                        {
                            DocumentProperties.convertAllParasInRangeToIgnore(currentDocument.Range());
                        }

                    }
                    else if (dialogResult == DialogResult.No)
                    {
                        GlobalVars.AutoConvertStylesToIgnore = false;
                        return;
                    }
                }
                else
                {
                    GlobalVars.AutoConvertStylesToIgnore = false;
                }

                // Check Style Lists
                if (checkBoxAutoConvertBulletLists.Checked)
                {
                    dialogResult = MessageBox.Show("You have chosen to Auto Style Bullet lists. Any paragraphs which are formatted as Lists but DO NOT have an S1000D style applied will be converted to a S1000D RandomList. \r\nDo you want to continue?", "Pre-Process the Document", MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.Yes)
                    {
                        GlobalVars.AutoConvertBulletLists = true;
                        foreach (Word.Paragraph para in currentDocument.Paragraphs)
                        {
                            // The bullet and numbered passes make the same call for every
                            // paragraph; the GlobalVars flags set just before each loop are the
                            // only difference between them.
                            DocumentProperties.checkForLists(para);
                        }
                    }
                    else
                    {
                        GlobalVars.AutoConvertBulletLists = false;
                    }
                }

                // Check Style Lists
                if (checkBoxAutoConvertNumberedLists.Checked)
                {
                    dialogResult = MessageBox.Show("You have chosen to Auto Style Numbered lists. Any paragraphs which have an auto-number format but DOES NOT have an S1000D style applied will be converted to an S1000D NumberedList. \r\nTo prevent undesired effect, make sure that you have applied 'S1000D styles' to all other paragraphs that may have used a numbering List format within Word. \r\nDo you want to continue?", "Pre-Process the Document", MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.Yes)
                    {
                        GlobalVars.AutoConvertNumberedLists = true;
                        foreach (Word.Paragraph para in currentDocument.Paragraphs)
                        {
                            DocumentProperties.checkForLists(para);
                        }
                    }
                    else
                    {
                        GlobalVars.AutoConvertNumberedLists = false;
                    }
                }

                // Mapping runs after the optional conversions, so paragraphs already given S1000D
                // styles above are compared under their new names.
                ChangeStylesInDocument(currentDocument);
            }

        }

        /// <summary>
        /// Renames paragraph styles by the style-mapper XML. Every "style" element is read,
        /// anywhere in the file, and is expected to hold "old" and "new" children; an entry missing
        /// "old" throws on .Value. For each paragraph the entries are tried in file order, and the
        /// first whose "old" text equals the paragraph's style name sets the style to its "new"
        /// text, for example "Heading 1" becoming the mapped S1000D style name. Paragraphs matching
        /// no entry are left unchanged.
        /// </summary>
        private void ChangeStylesInDocument(Word.Document document)
        {
            List<XElement> el = XDocument.Load(GlobalVars.pathToStyleMapper).Descendants("style").ToList();

            foreach (Word.Paragraph para in document.Paragraphs)
            {
                bool breakOut = false;
                string WordStyleName = ((Word.Style)para.get_Style()).NameLocal;
                foreach (var item in el)
                {
                    // The comparison is exact and case-sensitive against the localized style name.
                    if (WordStyleName == item.Element("old").Value)
                    {
                        object changeTo = item.Element("new").Value;
                        para.set_Style(ref changeTo);
                        breakOut = true;
                        paragraphsChanged += 1;
                    }
                    // Only the first matching entry is applied, so a later entry with the same
                    // "old" name never takes effect.
                    if (breakOut) break;
                }

            }

            // The count covers only paragraphs renamed by the mapping, not those changed by the
            // optional conversions.
            MessageBox.Show("Pre-procesing complete. " + paragraphsChanged.ToString() + " have been changed to the mapped S1000D styles.");

        }
        #endregion
    }
}
