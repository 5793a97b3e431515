/*
 * Fills a Word task pane with markup actions chosen by the global mode, turns list double-clicks
 * into content-control tags or picker dialogs, and runs a two-pass validate-then-build over the
 * document. Modal dialogs hand their results back through GlobalVars fields such as FigNo, itemNo,
 * TableNo and refDM; the handlers read them right after the dialog closes and then reset them to
 * null. The build checkboxes are copied into GlobalVars flags before any split runs. The state
 * shared by the handlers is currentDocument: every tagging call targets it, and a non-legacy run
 * swaps it to the "_tmp" copy and later back to the active document.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

namespace S1000Dconverter
{
    public partial class NewDMTaskPane : UserControl
    {
        
        /// <summary>
        /// Task pane that offers markup actions for the current document and runs validation and
        /// the build. currentDocument points at the "_tmp" copy while a non-legacy run works, and
        /// at the restored original after it.
        /// </summary>
        ReadWriteSettings defaults;
        /// <summary>
        /// Every tagging call and both split passes act on this field rather than on the live
        /// ActiveDocument, so it must be reassigned whenever another document becomes active, as
        /// the copy, build and restore branches do.
        /// </summary>
        Microsoft.Office.Interop.Word.Document currentDocument;
        /// <summary>
        /// One tagging helper, shared by the double-click handler, the context menu and
        /// SetStepMarkerOnPara.
        /// </summary>
        ContentControlTagging preTag;
        /// <summary>
        /// Scratch counter that GetNextPararefSequencenumber resets to zero on each call; between
        /// calls it holds the marker count from the last call.
        /// </summary>
        int sequenceNumber;
        string tmpFileName;
        /// <summary>
        /// Context menu shown on right-click; PopulateListBox replaces it with a new empty menu,
        /// and listBox1_MouseClick adds entries for some item names.
        /// </summary>
        ContextMenu cm;
        int paragraphsChanged;
        /// <summary>
        /// Snapshot of GlobalVars.mode taken in PopulateListBox; buttonGo_Click branches on it,
        /// while the Figure Ref and Table Ref cases and the Cancel branch read GlobalVars.mode
        /// directly.
        /// </summary>
        string conversionMode;

        public NewDMTaskPane()
        {
            // Built once here; buttonGo_Click reloads its values from the settings file on every
            // run.
            defaults = new ReadWriteSettings();
            currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
            preTag = new ContentControlTagging();
            tmpFileName = string.Empty;
            // Clears the shared copy name, so the pane starts with no "_tmp" file recorded until
            // CreateCopyOfDocumentForProcessing sets one.
            GlobalVars.tempFileName = string.Empty;
            // Must run before PopulateListBox, which sets properties on listBox1, checkBoxBREX and
            // buttonGo; those fields stay null until the designer code creates them.
            InitializeComponent();
            PopulateListBox();
        }

        private void PopulateListBox()
        {

            List<string> myItems = new List<string>();
            // Also runs again on CANCEL, so the snapshot is refreshed from GlobalVars.mode each
            // time the list is rebuilt.
            conversionMode = GlobalVars.mode;



            // Mode strings are compared exactly and case-sensitively; only "newProc" and "newDesc"
            // get action lists.
            if (conversionMode == "newProc")
            {
                myItems.Add("Add Tool");
                myItems.Add("Add Supply");
                myItems.Add("Add Spare");
                myItems.Add("");

                myItems.Add("Add Warning");
                myItems.Add("Add Caution");
                myItems.Add("");

                myItems.Add("Figure Ref");
                myItems.Add("Table Ref");
                myItems.Add("Resources Ref");
                myItems.Add("Step Ref");
                myItems.Add("DM Ref");
                myItems.Add("");

                myItems.Add("Step Ref. Marker");               

                // Every branch hides the BREX box and replaces the designer's "Run" caption, so
                // neither setting depends on the mode.
                checkBoxBREX.Visible = false;
                this.buttonGo.Text = "Generate S1000D";
            }
            else if (conversionMode == "newDesc")
            {
                // The "newDesc" list offers "Para Ref" and "Para Ref. Marker"; the double-click
                // handler sends them to the same methods as "Step Ref" and "Step Ref. Marker".
                myItems.Add("");
                myItems.Add("Add Warning");
                myItems.Add("Add Caution");
                myItems.Add("");
                myItems.Add("Figure Ref");
                myItems.Add("Table Ref");
                myItems.Add("Para Ref");
                myItems.Add("DM Ref");
                myItems.Add("");
                myItems.Add("Para Ref. Marker");
                checkBoxBREX.Visible = false;
                this.buttonGo.Text = "Generate S1000D";
            }
            else
            {

                // Any other mode value, including "legacy", which buttonGo_Click tests for, shows
                // this fixed notice; none of these rows matches a case in the double-click
                // handler.
                myItems.Add("No items available");
                myItems.Add("in IPD mode.");
                myItems.Add("");
                myItems.Add("");
                myItems.Add("");
                myItems.Add("");
                myItems.Add("");
                myItems.Add("");

                checkBoxBREX.Visible = false;
                this.buttonGo.Text = "Generate S1000D";
            }


            // Assigning a new list as DataSource replaces whatever was shown before, which is how
            // CANCEL rebuilds the list.
            this.listBox1.DataSource = myItems;
            // A new empty menu replaces cm, so a right-click shows no entries until
            // listBox1_MouseClick adds some for the selected item.
            cm = new ContextMenu();


        }
        
        /// <summary>
        /// Maps the three context-menu labels to tags on the current selection in currentDocument,
        /// using the tags "nomen", "pnr" and "qty"; any other label does nothing.
        /// </summary>
        private void ContextMenuItemClicked(String item)
        {
            switch (item)
            {
                case "Nomenclature":
                    preTag.AddTagAtSelection(currentDocument, "Nomen", "Name","nomen");
                    break;

                case "Part Number":
                    preTag.AddTagAtSelection(currentDocument, "Pnr", "Pnr","pnr");
                    break;

                case "Qty":
                    preTag.AddTagAtSelection(currentDocument, "Qty", "Qty","qty");
                    break;
            }

        }

        private void listBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // The index only decides whether the click landed on an item (NoMatches is -1); the
            // switch itself keys on listBox1.Text, the text of the selected item.
            var index = listBox1.IndexFromPoint(e.Location);
            var item = listBox1.Text;
            if (index != System.Windows.Forms.ListBox.NoMatches)
            {
                switch (item)
                {

                    case "DM Container":
                        cm.Dispose();
                        break;

                    case "DM Title (Techname)":
                        cm.Dispose();
                        break;

                    // The three item kinds each get the same three entries at positions 0 to 2,
                    // each calling ContextMenuItemClicked with its own label; the other cases only
                    // call Dispose.
                    case "Support Equipment Item":
                        cm.Dispose();
                        cm.MenuItems.Add(0, new MenuItem("Nomenclature", (s, f) => ContextMenuItemClicked("Nomenclature")));
                        cm.MenuItems.Add(1, new MenuItem("Part Number", (s, f) => ContextMenuItemClicked("Part Number")));
                        cm.MenuItems.Add(2, new MenuItem("Qty", (s, f) => ContextMenuItemClicked("Qty")));

                        break;

                    case "Supply Item":
                        cm.Dispose();
                        cm.MenuItems.Add(0, new MenuItem("Nomenclature", (s, f) => ContextMenuItemClicked("Nomenclature")));
                        cm.MenuItems.Add(1, new MenuItem("Part Number", (s, f) => ContextMenuItemClicked("Part Number")));
                        cm.MenuItems.Add(2, new MenuItem("Qty", (s, f) => ContextMenuItemClicked("Qty")));
                        break;

                    case "Spare Item":
                        cm.Dispose();
                        cm.MenuItems.Add(0, new MenuItem("Nomenclature", (s, f) => ContextMenuItemClicked("Nomenclature")));
                        cm.MenuItems.Add(1, new MenuItem("Part Number", (s, f) => ContextMenuItemClicked("Part Number")));
                        cm.MenuItems.Add(2, new MenuItem("Qty", (s, f) => ContextMenuItemClicked("Qty")));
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
        /// Main dispatcher for the list: each case either tags the current selection through preTag
        /// or opens a dialog. ShowDialog blocks until the dialog closes, which is why the
        /// GlobalVars results can be read on the very next lines.
        /// </summary>
        private void listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var index = listBox1.IndexFromPoint(e.Location);
            var item = listBox1.Text;
            if (index != System.Windows.Forms.ListBox.NoMatches)
            {
                String figNumber = "0001";
                String itemNo = "1";
                                
                switch (item)
                {
                    case "DM Container":
                        // Opens the picker only when a DMRL path is set; Show is modeless, so this
                        // handler returns at once while the picker stays open.
                        if (GlobalVars.pathToDMRL != string.Empty)
                        {
                            DMRLpicker pickDMRLcode = new DMRLpicker(false);
                            pickDMRLcode.Show();
                        }
                        else
                        {
                            MessageBox.Show("Make sure the correct Output schema/Project is selected, and a DMRL file path is present in the Defaults menu.", "No DMRL file chosen");                            
                        }
                        break;

                        

                    case "DM Title (Techname)":
                        // These cases each pass a fixed placeholder text, a label and a short tag
                        // to AddTagAtSelection for the current selection in currentDocument.
                        preTag.AddTagAtSelection(currentDocument, "DM Title goes here", "DM Title","DM Title");
                        break;

                    case "Support Equipment Item":
                        preTag.AddTagAtSelection(currentDocument, "Support Equipment", "Support Equipment","supequi");
                        break;

                    case "Supply Item":
                        preTag.AddTagAtSelection(currentDocument, "Supply", "Supply","supply");
                        break;

                    case "Spare Item":
                        preTag.AddTagAtSelection(currentDocument, "Spare", "Spare","spare");
                        break;

                    case "Safety Conditions":
                        preTag.AddTagAtSelection(currentDocument, "Safety", "Safety","safety");
                        break;

                    case "Random List":
                        preTag.AddTagAtSelection(currentDocument, "Random List", "Random List","randlist");
                        break;


                    case "Numbered List":
                        preTag.AddTagAtSelection(currentDocument, "Numbered List", "Numbered List","seqlist");
                        break;

                    case "Figure Ref":
                        FigureRefForm fig = new FigureRefForm();
                        fig.ShowDialog();

                        // A null or empty FigNo, as when the dialog sets no number, leaves the
                        // document untouched; the reset below still runs.
                        if (!string.IsNullOrEmpty(GlobalVars.FigNo))
                        {
                            // Pads the number to four digits: "7" becomes "0007" and "123" becomes
                            // "0123"; longer values keep all their digits, and non-numeric text
                            // makes Int32.Parse throw.
                            figNumber = Int32.Parse(GlobalVars.FigNo).ToString("0000");

                            if (!string.IsNullOrEmpty(GlobalVars.itemNo))
                            {
                                itemNo = GlobalVars.itemNo;
                                // The legacy branch passes the fixed "Figure ref" as the first
                                // argument, while the other modes pass the reference string itself
                                // there too. With itemNo "3" and figure "0007", that string is "3,
                                // " followed by figureAttributeName and "0007".
                                if (GlobalVars.mode == "legacy")
                                {
                                    preTag.AddTagAtSelection(currentDocument, "Figure ref", "Fig Xref", itemNo + ", " + GlobalVars.figureAttributeName + figNumber);
                                }
                                else
                                {
                                    preTag.AddTagAtSelection(currentDocument, itemNo + ", " + GlobalVars.figureAttributeName + figNumber, "Fig Xref", itemNo + ", " + GlobalVars.figureAttributeName + figNumber);
                                }
                                
                            }
                            else
                            {
                                if (GlobalVars.mode == "legacy")
                                {
                                    preTag.AddTagAtSelection(currentDocument, "Figure ref", "Fig Xref", GlobalVars.figureAttributeName + figNumber);
                                }
                                else
                                {
                                    preTag.AddTagAtSelection(currentDocument, GlobalVars.figureAttributeName + figNumber, "Fig Xref", GlobalVars.figureAttributeName + figNumber);
                                }
                                
                            }

                        }

                        // Clearing both values means the next Figure Ref starts blank, and a
                        // dialog closed without a number cannot reuse an earlier one.
                        GlobalVars.FigNo = null;
                        GlobalVars.itemNo = null;                        
                        break;

                    case "Table Ref":
                        TableRefForm tbl = new TableRefForm();
                        tbl.ShowDialog();

                        // Same four-digit padding as figures ("4" becomes "0004"); the same legacy
                        // and non-legacy split decides the first argument.
                        if (GlobalVars.TableNo != null)
                        {
                            string tableNo = Int32.Parse(GlobalVars.TableNo).ToString("0000");
                            if (GlobalVars.mode == "legacy")
                            {
                                preTag.AddTagAtSelection(currentDocument, "Table ref", "Table Xref", GlobalVars.tableAttributeName + tableNo);
                            }
                            else
                            {
                                preTag.AddTagAtSelection(currentDocument, GlobalVars.tableAttributeName + tableNo, "Table Xref", GlobalVars.tableAttributeName + tableNo);
                            }

                        }
                        GlobalVars.TableNo = null;
                        break;

                    case "Resources Ref":
                        // The resource dialog is modal; no result is read back here.
                        ResourcePicker findIcnRef = new ResourcePicker();
                        findIcnRef.ShowDialog();
                        break;

                    case "DM Ref":
                        // Cleared before the dialog opens, so only a reference chosen in this
                        // dialog gets tagged.
                        GlobalVars.refDM = null;
                        RefDMForm dmRef = new RefDMForm();
                        dmRef.ShowDialog();
                        if (GlobalVars.refDM != null)
                        {
                            // Joins the eleven code fields of refDM with hyphens after "DMC-", in
                            // the order shown; each field is inserted as it stands, with no
                            // padding or checks.
                            string refDM = "DMC-" + GlobalVars.refDM.modelic + "-" + GlobalVars.refDM.SDC + "-" + GlobalVars.refDM.system + "-" + GlobalVars.refDM.subSystem + "-" + GlobalVars.refDM.subSubSystem + "-" + GlobalVars.refDM.unit + "-" + GlobalVars.refDM.disassemblyCode + "-" + GlobalVars.refDM.disassemblyCodeVariant + "-" + GlobalVars.refDM.infoCode + "-" + GlobalVars.refDM.infoCodeVariant + "-" + GlobalVars.refDM.itemLocationCode;
                            // The code string is the first argument, and the tag is always
                            // "refdm".
                            preTag.AddTagAtSelection(currentDocument, refDM, "RefDM","refdm");
                            GlobalVars.refDM = null;
                        }

                        break;

                    case "Step Ref":
                        // Step and paragraph references open the same InternalParaRefs dialog, and
                        // the two marker items both call SetStepMarkerOnPara.
                        AddInternalRef();
                        break;

                    case "Para Ref":
                        AddInternalRef();
                        break;

                    case "Step Ref. Marker":
                        SetStepMarkerOnPara();
                        break;

                    case "Para Ref. Marker":
                        SetStepMarkerOnPara();
                        break;
                        




                    case "Add Tool":
                        // Each CIRpicker is opened modally with a category string; no result is
                        // read back here.
                        CIRpicker addTool = new CIRpicker("Tool");
                        addTool.ShowDialog();
                        break;

                    case "Add Spare":
                        CIRpicker addSpare = new CIRpicker("Spare");
                        addSpare.ShowDialog();
                        break;

                    case "Add Supply":
                        CIRpicker addSupply = new CIRpicker("Supply");
                        addSupply.ShowDialog();
                        break;

                    case "Add Warning":
                        CIRpicker addWarning = new CIRpicker("Warning");
                        addWarning.ShowDialog();
                        break;

                    case "Add Caution":
                        CIRpicker addCaution = new CIRpicker("Caution");
                        addCaution.ShowDialog();
                        break;

                    case "CANCEL":
                        // Restores the white background and rebuilds the list, which also replaces
                        // cm and reloads conversionMode from GlobalVars.mode.
                        listBox1.BackColor = Color.White;
                        this.PopulateListBox();
                        break;

                }

            }

        }


        /// <summary>
        /// HomeKey with wdLine and no extend argument moves the insertion point to the start of the
        /// current line, so the marker lands there instead of at the cursor or around a selection;
        /// that collapsed range is what gets tagged.
        /// </summary>
        private void SetStepMarkerOnPara()
        {
            Microsoft.Office.Interop.Word.Selection thisSel = Globals.ThisAddIn.Application.Selection;

            object unit;
            unit = WdUnits.wdLine;

            object missing = Type.Missing;
            thisSel.HomeKey(ref unit, ref missing);

            Microsoft.Office.Interop.Word.Range thisRange;
            thisRange = thisSel.Range;

            // With two markers already in the document this is "3", giving the text "Ref_3".
            string markerNumberStr = GetNextPararefSequencenumber().ToString();

            // GetNextPararefSequencenumber counts controls whose Title is "RefMarker", the same
            // string passed here, so numbering depends on the two staying equal.
            preTag.AddTagAtRange(currentDocument, "Ref_" + markerNumberStr, "RefMarker", markerNumberStr, thisRange);
                        
            
        }

        private void AddInternalRef()
        {
            InternalParaRefs internalRef = new InternalParaRefs();
            internalRef.ShowDialog();
        }

        /// <summary>
        /// Counts the rich-text content controls in currentDocument whose title is exactly
        /// "RefMarker" and returns that count plus one. Other control types and titles are ignored,
        /// and a document with none returns 1. The number comes from the count, not from the
        /// numbers already written into the markers.
        /// </summary>
        private int GetNextPararefSequencenumber()
        {
            // Reset on each call so counts never pile up across calls.
            sequenceNumber = 0;
            if (currentDocument.ContentControls.Count > 0)
            {
                foreach (Microsoft.Office.Interop.Word.ContentControl cc in currentDocument.ContentControls)
                {
                    if (cc.Type == WdContentControlType.wdContentControlRichText)
                    {
                        string title = cc.Title;
                        string tag = cc.Tag;
                        Microsoft.Office.Interop.Word.Range ccRange;
                        ccRange = cc.Range;

                        if (title == "RefMarker")
                        {
                            sequenceNumber = sequenceNumber + 1;
                        }
                    }
                }
            }

            return (sequenceNumber + 1);
        }




        /// <summary>
        /// Reloads defaults, checks the DMRL path for legacy runs, copies the checkboxes into
        /// GlobalVars, then runs a first split whose result decides the outcome. On success and OK
        /// it empties the validation file and runs the same split again with false.
        /// </summary>
        private void buttonGo_Click(object sender, EventArgs e)
        {

            // Reloaded on each run, so settings changed since the pane opened take effect.
            defaults.readDefaultsFromSettingsFile(string.Empty);
            // Only legacy runs demand a DMRL path here; non-legacy runs go ahead without one.
            if (conversionMode == "legacy" && GlobalVars.pathToDMRL == string.Empty)
            {
                MessageBox.Show("Select your project DMRL file first.", "Solrazo");
                return;
            }

            // All four flags are set on every run from the current checkbox states, so a previous
            // run's choices never carry over.
            if (checkBoxOverWritePreviousBuilds.Checked == true)
            {
                GlobalVars.OverWritePreviosuBuilds = true;
            }
            else
            {
                GlobalVars.OverWritePreviosuBuilds = false;
            }

            if (checkBoxGraphicRefsToCGM.Checked == true)
            {
                GlobalVars.ConvertGraphicRefsToCGM = true;
            }
            else
            {
                GlobalVars.ConvertGraphicRefsToCGM = false;
            }

            if (checkBoxBREX.Checked == true)
            {
                GlobalVars.BREXcheck = true;
            }
            else
            {
                GlobalVars.BREXcheck = false;
            }
            if (checkBoxParse.Checked == true)
            {
                GlobalVars.ParseCheck = true;
            }
            else
            {
                GlobalVars.ParseCheck = false;
            }



            bool didTheDocValidate;

            // A single instance serves both the first pass and the build pass.
            BreakUpWordDoc work = new BreakUpWordDoc();
            if (conversionMode == "legacy")
            {
                Cursor.Current = Cursors.WaitCursor;
                // The call with true gives the result tested below; the build branch calls the
                // same method again with false.
                didTheDocValidate = work.splitDoc(currentDocument, true);
                Cursor.Current = Cursors.Default;
            }
            else
            {
                // In the non-legacy path the split runs on the "_tmp" copy, not on the writer's
                // document; without the copy nothing runs.
                if (!CreateCopyOfDocumentForProcessing())
                {
                    return;
                }
                // Set only on the non-legacy path, and never reset in this method.
                GlobalVars.AutoConvertBoldAndItalic = true;
                Cursor.Current = Cursors.WaitCursor;
                didTheDocValidate = work.splitNewDMDoc(currentDocument, true);
                Cursor.Current = Cursors.Default;
            }


            if (didTheDocValidate == true)
            {
                GlobalVars.valWindow.writeToWindow("\r\r*** All DM Containers successfully validated. ***");

                DialogResult readyToBuildFlag = MessageBox.Show("Word Document Validation Successful! \n\nClick OK to build S1000D Data Modules", "Validation", MessageBoxButtons.OKCancel);

                if (readyToBuildFlag == DialogResult.OK)
                {
                    // The validation file is emptied only after the user confirms, so a Cancel
                    // keeps the earlier results.
                    WipeSchemaValidationFile();

                    if (conversionMode == "legacy")
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        PageCredits checkForCredits = new PageCredits();
                        // A legacy build runs only when HavePageCredits returns true; otherwise OK
                        // does nothing further.
                        if (checkForCredits.HavePageCredits() == true)
                        {
                            work.splitDoc(currentDocument, false);
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    else
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        work.splitNewDMDoc(currentDocument, false);
                        // The build closed the copy; the pane goes on with the original.
                        currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
                        Cursor.Current = Cursors.Default;
                    }
                }
                else if (readyToBuildFlag == DialogResult.Cancel)
                {
                    // On Cancel in non-legacy mode, the original document is restored and the
                    // temporary copy removed. A failure there is reported, and Cancel still
                    // returns.
                    if (GlobalVars.mode != "legacy")
                    {
                        try
                        {
                            DMfileOperations restoreDocFromCopy = new DMfileOperations();
                            restoreDocFromCopy.RestoreOriginalWordDocAndRemoveTmp();
                            currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
                        }
                        catch
                        {
                            MessageBox.Show("Could not restore the original Word doc. Open it again from " + GlobalVars.wordDocfullFileName);
                        }
                    }
                    return;
                }
            }
            else if (didTheDocValidate == false)
            {
                // On validation errors nothing is built; the details are in the validation window.
                // A non-legacy run goes back to the original document from its "_tmp" copy.
                if (conversionMode != "legacy")
                {
                    new DMfileOperations().RestoreOriginalWordDocAndRemoveTmp();
                    currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
                }
                GlobalVars.valWindow.writeToWindow("*** There were valdation errors. Fix any issues before trying again. ***", "fail");
                MessageBox.Show("Validation Failed. See Validation Window for details", "Validation", MessageBoxButtons.OK);
                return;
            }
        }

        /// <summary>
        /// Loads the XML at pathToValidationFile, removes every child element of the root and saves
        /// it back in place; the root and its attributes stay, so
        /// "&lt;results&gt;&lt;error/&gt;&lt;error/&gt;&lt;/results&gt;" becomes
        /// "&lt;results/&gt;". A missing or unreadable file throws, and nothing here catches it.
        /// </summary>
        private void WipeSchemaValidationFile()
        {
            XDocument xmlValidation = XDocument.Load(GlobalVars.pathToValidationFile);
            xmlValidation.Root.Elements().Remove();
            xmlValidation.Save(GlobalVars.pathToValidationFile);
        }

        /// <summary>
        /// Saves the active document first, so the copy includes unsaved edits. Its full name is
        /// kept in GlobalVars so it can be restored later. The working name is that full name plus
        /// "_tmp", so "Proc.docx" becomes "Proc.docx_tmp". Processing then runs on the document
        /// opened from that name, which replaces currentDocument. On failure a message is shown
        /// and false returned.
        /// </summary>
        private bool CreateCopyOfDocumentForProcessing()
        {
            

            // One try covers saving, copying and opening, so a failure at any of those steps gives
            // the same message and a false result.
            try
            {
                Microsoft.Office.Interop.Word.Document activeDocument = Globals.ThisAddIn.Application.ActiveDocument;
                activeDocument.Save();
                currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
                string fullFileName = activeDocument.FullName;
                GlobalVars.wordDocfullFileName = fullFileName;
                tmpFileName = fullFileName + "_tmp";
                GlobalVars.tempFileName = tmpFileName;
                // SaveAs2 writes the document under the "_tmp" name, which Documents.Open then
                // opens.
                currentDocument.SaveAs2(tmpFileName);
                Microsoft.Office.Interop.Word.Document tmpmDoc = Globals.ThisAddIn.Application.Documents.Open(tmpFileName);
                // Activate brings the copy to the front as Word's active document.
                tmpmDoc.Activate();
                currentDocument = tmpmDoc;
            }
            catch
            {
                MessageBox.Show("Could not create copy of Word doc for processing");
                return false;
            }
            return true;
            
        }


        /// <summary>
        /// Only the right button acts: it selects the item under the pointer, then shows cm at the
        /// click point relative to listBox1. IndexFromPoint returns -1 below the last item, hence
        /// the test for zero or more; the menu shows whatever PopulateListBox or
        /// listBox1_MouseClick last left in it.
        /// </summary>
        private void listBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                var index = listBox1.IndexFromPoint(e.Location);
                if (index >= 0)
                {
                    listBox1.SelectedIndex = index;
                    cm.Show(listBox1, e.Location);
                }
            }
        }

    }
}
