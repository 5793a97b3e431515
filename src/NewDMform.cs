/*
 * Builds a new data module document in Word from a form that collects the eleven parts of a data
 * module code plus a tech name and an info name, typed in or filled from the DMRL picker or the
 * info code dialog. On OK the parts are copied into one DataModule, joined into a DMC string and
 * used to name a file under Documents\Solrazo\Output. One of three templates under
 * Documents\Solrazo\WordTemplates becomes a new document, and its content controls receive the
 * names and code parts. GlobalVars.mode, GlobalVars.dm and GlobalVars.refDM carry state to and
 * from the rest of the add-in. The continue path instead reads the existing document's controls to
 * set the type and mode. Both paths replace any task pane titled "S1000D" with a fresh
 * NewDMTaskPane.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace S1000Dconverter
{
    public partial class NewDMform : Form
    {   
        
        public NewDMform()
        {
            // The document is captured once, here; restrictStyles and the continue path work on it
            // even if another document becomes active later.
            currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
            preTag = new ContentControlTagging();
            dm = new DataModule();
            InitializeComponent();   
        }

        /// <summary>
        /// The checks run in a fixed order: names, then all eleven code parts, then the DM type.
        /// Nothing in Word changes until all of them pass, so an early return leaves the form open
        /// for correction.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Only the empty string is rejected, so a name made of spaces passes.
            if(textBoxTechName.Text == "" || textBoxInfoName.Text == "") {
                System.Windows.Forms.MessageBox.Show("Please add a techname and Infoname", "Missing information");
                return;
            }
            if(TextBoxMI.Text == "" || 
                TextBoxSD.Text == "" || 
                TextBoxSys.Text == "" || 
                TextBoxSubSys.Text == "" || 
                TextBoxSubSubSys.Text == "" || 
                TextBoxUnit.Text == "" || 
                TextBoxDC.Text == "" || 
                TextBoxDCV.Text == "" || 
                TextBoxInfoCode.Text == "" || 
                TextBoxInfoCV.Text == "" || 
                TextBoxLoc.Text == "") {
                System.Windows.Forms.MessageBox.Show("Please the Data Module Code values or pick from the DMRL", "Missing information");
                return;
            }

            dm.techName = textBoxTechName.Text;
            dm.infoName = textBoxInfoName.Text;
            
            dm.modelic = TextBoxMI.Text;
            dm.SDC = TextBoxSD.Text;
            dm.system = TextBoxSys.Text;
            dm.subSystem = TextBoxSubSys.Text;
            dm.subSubSystem = TextBoxSubSubSys.Text;
            dm.unit = TextBoxUnit.Text;
            dm.disassemblyCode = TextBoxDC.Text;
            dm.disassemblyCodeVariant = TextBoxDCV.Text;
            dm.infoCode = TextBoxInfoCode.Text;
            dm.infoCodeVariant = TextBoxInfoCV.Text;
            dm.itemLocationCode = TextBoxLoc.Text;

            // Worked example with the sample values shown under the boxes: CRAFT, A, 29, 1, 1, 05,
            // 01, A, 253, B, C give "DMC-CRAFT-A-29-11-05-01A-253B-C". Subsystem and
            // sub-subsystem, disassembly code and its variant, and info code and its variant are
            // joined without a dash.
            dm.DMC = "DMC-" + dm.modelic + "-" + dm.SDC + "-" + dm.system + "-" + dm.subSystem + dm.subSubSystem +
                   "-" + dm.unit + "-" + dm.disassemblyCode + dm.disassemblyCodeVariant +
                   "-" + dm.infoCode + dm.infoCodeVariant + "-" + dm.itemLocationCode;
            
            

            // The file name is the DMC plus both titles as typed, saved under
            // Documents\Solrazo\Output (made if missing). Characters a file name cannot hold, path
            // separators among them, become "_". The same codes and titles give the same path as
            // an earlier save.
            string outputFolder = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "Solrazo", "Output");
            System.IO.Directory.CreateDirectory(outputFolder);
            // Example: with tech name "Wheel/Brake" and info name "Removal", the name becomes
            // "DMC-CRAFT-A-29-11-05-01A-253B-C_Wheel_Brake-Removal".
            string fileName = string.Join("_", (dm.DMC + "_" + dm.techName + "-" + dm.infoName).Replace('\\', '_').Split(System.IO.Path.GetInvalidFileNameChars()));
            // Held as object because SaveAs2 takes its path by reference.
            object newPath = System.IO.Path.Combine(outputFolder, fileName + ".docx");

            // This test runs before any branch, so no document is created when two types are
            // ticked. The branch order below gives Procedural precedence over Descriptive, and
            // Descriptive over Illustrated Parts.
            if (CheckBoxProcedural.Checked && CheckBoxDescriptive.Checked)
            {
                System.Windows.Forms.MessageBox.Show("Select either Descriptive or Procedural, not both", "Pick DM Type");
                return;
            }

            if (CheckBoxProcedural.Checked)
            {

                // The form closes first, but the handler keeps running on this instance, so dm and
                // the fields stay usable for the rest of the method.
                Close();


                string proceduralTemplateFile = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "Solrazo", "WordTemplates", "ProceduralTemplate.dotm");
                
                // The mode is set before the document exists, so it is already set even if
                // Documents.Add returns null.
                GlobalVars.mode = "newProc";

                //create new doc from the template
                object template = proceduralTemplateFile;
                // Only the template argument is given; Type.Missing leaves the other Add options
                // at Word's defaults.
                Microsoft.Office.Interop.Word.Document document = Globals.ThisAddIn.Application.Documents.Add(ref template, Type.Missing, Type.Missing, Type.Missing);
                if (document != null)
                {
                    document.Activate();
                    try
                    {
                        // A failed save shows a message and nothing more. The new document stays
                        // open unsaved, and the task pane and control filling below still run.
                        document.SaveAs2(ref newPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                           Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                           Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    }
                    catch {
                        System.Windows.Forms.MessageBox.Show("Could not save file to Output directory. Does this file already exist?");
                    }

                    //create new task pane for document
                    RemoveTaskPaneWithTitle();
                    // RemoveTaskPaneWithTitle ran just before, so after this Add exactly one pane
                    // titled "S1000D" exists from this code.
                    newDMTaskPane = new NewDMTaskPane();
                    myNewDMTaskPane = Globals.ThisAddIn.CustomTaskPanes.Add(newDMTaskPane, "S1000D");
                    myNewDMTaskPane.Visible = true;



                }
                // Set even when no document was created, because it sits outside the null check.
                dm.dtd = "procedural";

            }
            else if (CheckBoxDescriptive.Checked)
            {
                // Same sequence as the procedural branch, with the descriptive template and mode
                // "newDesc".
                Close();

                string descriptiveTemplateFile = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "Solrazo", "WordTemplates", "DescriptiveTemplate.dotm");
                GlobalVars.mode = "newDesc";

                object template = descriptiveTemplateFile;
                Microsoft.Office.Interop.Word.Document document = Globals.ThisAddIn.Application.Documents.Add(ref template, Type.Missing, Type.Missing, Type.Missing);
                if (document != null)
                {
                    document.Activate();
                    // As in the procedural branch, a failed save only shows a message.
                    try
                    {
                        document.SaveAs2(ref newPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    }
                    catch {
                        System.Windows.Forms.MessageBox.Show("Could not save file to Output directory. Does this file already exist?");
                    }


                    //create new task pane for document
                    RemoveTaskPaneWithTitle();
                    newDMTaskPane = new NewDMTaskPane();
                    myNewDMTaskPane = Globals.ThisAddIn.CustomTaskPanes.Add(newDMTaskPane, "S1000D");
                    myNewDMTaskPane.Visible = true;
                }
                dm.dtd = "descriptive";
            }
            else if (CheckBoxIPD.Checked)
            {
                // Same sequence again, with the illustrated parts template and mode "newIPD".
                Close();

                string ipdTemplateFile = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "Solrazo", "WordTemplates", "IllustratedPartsTemplate.dotm");
                GlobalVars.mode = "newIPD";

                object template = ipdTemplateFile;
                Microsoft.Office.Interop.Word.Document document = Globals.ThisAddIn.Application.Documents.Add(ref template, Type.Missing, Type.Missing, Type.Missing);
                if (document != null)
                {
                    document.Activate();
                    try
                    {
                        document.SaveAs2(ref newPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    }
                    catch {
                        System.Windows.Forms.MessageBox.Show("Could not save file to Output directory. Does this file already exist?");
                    }


                    //create new task pane for document
                    RemoveTaskPaneWithTitle();
                    newDMTaskPane = new NewDMTaskPane();
                    myNewDMTaskPane = Globals.ThisAddIn.CustomTaskPanes.Add(newDMTaskPane, "S1000D");
                    myNewDMTaskPane.Visible = true;
                }
                dm.dtd = "ipd";
            }
            else {
                // With no type ticked, the form was never closed, so the user can pick a type and
                // press OK again.
                System.Windows.Forms.MessageBox.Show("Please choose a DM type", "Solrazo S1000D");
                return;
            }
            // Forms design mode is switched off on whichever document is now active. Any exception
            // from Word is swallowed, so a document that refuses the toggle does not stop the
            // filling below.
            try {
                if (Globals.ThisAddIn.Application.ActiveDocument.FormsDesign)
                {
                    Globals.ThisAddIn.Application.ActiveDocument.ToggleFormsDesign();
                }
            }
            catch {

            }

            // Both calls act on ActiveDocument, which is the new document after Activate, so they
            // must run after the branch above. SetDMCinHeaderAndFooter also reaches headers and
            // footers, which addTechNameAndInfoName does not.
            addTechNameAndInfoName(dm.techName,dm.infoName);
            SetDMCinHeaderAndFooter(dm);
            // The same DataModule object is published, not a copy of its values, so later changes
            // to dm through either reference are seen by both.
            GlobalVars.dm = dm;

           
        }

        /// <summary>
        /// Walks the ranges the StoryRanges collection yields, one per story type, including
        /// headers and footers, and writes each code part into every control whose title matches.
        /// NextStoryRange is not followed, so only the first range of each story type is visited.
        /// </summary>
        private void SetDMCinHeaderAndFooter(DataModule dm) {
            foreach (Microsoft.Office.Interop.Word.Range rng in Globals.ThisAddIn.Application.ActiveDocument.StoryRanges)
            {
                Microsoft.Office.Interop.Word.ContentControls ccs = rng.ContentControls;
                // Stories with no controls are skipped, avoiding an empty loop over a null or
                // empty collection.
                if (ccs != null && ccs.Count > 0)
                {
                    foreach (Microsoft.Office.Interop.Word.ContentControl cc in ccs)
                    {
                        // Each title is tested on its own and compared exactly, case included. A
                        // template with the same title in both header and footer gets the value in
                        // both places. Font is set before Text, and setting Text replaces whatever
                        // the control held.
                        if (cc.Title == "MI")
                        {
                            cc.Range.Font.Name = "Arial";
                            cc.Range.Font.Size = 11;
                            cc.Range.Text = dm.modelic;
                        }
                        if (cc.Title == "SDC")
                        {
                            cc.Range.Font.Name = "Arial";
                            cc.Range.Font.Size = 11;
                            cc.Range.Text = dm.SDC;
                        }
                        if (cc.Title == "System")
                        {
                            cc.Range.Font.Name = "Arial";
                            cc.Range.Font.Size = 11;
                            cc.Range.Text = dm.system;
                        }
                        if (cc.Title == "SubSystem")
                        {
                            cc.Range.Font.Name = "Arial";
                            cc.Range.Font.Size = 11;
                            cc.Range.Text = dm.subSystem;
                        }
                        if (cc.Title == "SubSubSystem")
                        {
                            cc.Range.Font.Name = "Arial";
                            cc.Range.Font.Size = 11;
                            cc.Range.Text = dm.subSubSystem;
                        }
                        if (cc.Title == "Unit")
                        {
                            cc.Range.Font.Name = "Arial";
                            cc.Range.Font.Size = 11;
                            cc.Range.Text = dm.unit;
                        }
                        if (cc.Title == "DisCode")
                        {
                            cc.Range.Font.Name = "Arial";
                            cc.Range.Font.Size = 11;
                            cc.Range.Text = dm.disassemblyCode;
                        }
                        if (cc.Title == "DisCodeV")
                        {
                            cc.Range.Font.Name = "Arial";
                            cc.Range.Font.Size = 11;
                            cc.Range.Text = dm.disassemblyCodeVariant;
                        }
                        if (cc.Title == "InfoCode")
                        {
                            cc.Range.Font.Name = "Arial";
                            cc.Range.Font.Size = 11;
                            cc.Range.Text = dm.infoCode;
                        }
                        if (cc.Title == "InfoCodeV")
                        {
                            cc.Range.Font.Name = "Arial";
                            cc.Range.Font.Size = 11;
                            cc.Range.Text = dm.infoCodeVariant;
                        }
                        if (cc.Title == "ItemLocCode")
                        {
                            cc.Range.Font.Name = "Arial";
                            cc.Range.Font.Size = 11;
                            cc.Range.Text = dm.itemLocationCode;
                        }
                    }
                }
                    
            }
        }

        /// <summary>
        /// Fills the main-text plain text controls titled TechName and InfoName with Arial 14 text.
        /// Header and footer controls are not reached.
        /// </summary>
        private void addTechNameAndInfoName(string techname, string infoname) {            
            // These flags allow the loop to stop once one control of each title has been filled.
            bool techNameFound = false;
            bool infoNameFound = false;


            if (Globals.ThisAddIn.Application.ActiveDocument.ContentControls.Count > 0)
            {
                foreach (Microsoft.Office.Interop.Word.ContentControl cc in Globals.ThisAddIn.Application.ActiveDocument.ContentControls)
                {
                    // Controls of other types are passed over even when their title matches.
                    if (cc.Type == Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlText)
                    {
                        if (cc.Title == "TechName")
                        {
                            cc.Range.Font.Name = "Arial";
                            cc.Range.Font.Size = 14;
                            cc.Range.Text = techname;
                            techNameFound = true;
                        }
                        if (cc.Title == "InfoName")
                        {
                            cc.Range.Font.Name = "Arial";
                            cc.Range.Font.Size = 14;
                            cc.Range.Text = infoname;
                            infoNameFound = true;
                        }
                    }
                    // The stop test sits outside the type check, so it runs for every control.
                    // Duplicates of one title are all filled until the other title is also found;
                    // any later duplicates stay untouched.
                    if (techNameFound && infoNameFound) {
                        break;
                    }                    
                }
            }
            
            
        }

        /// <summary>
        /// Shows only the listed S1000D styles and hides every other style in currentDocument, the
        /// document captured in the constructor, then turns on the style lock. Names are matched on
        /// NameLocal exactly.
        /// </summary>
        private void restrictStyles() {
            foreach (Microsoft.Office.Interop.Word.Style style in currentDocument.Styles)
            {                
                if (style.NameLocal == "S1000D Ignore" || 
                    style.NameLocal == "S1000D NOTE" ||
                    style.NameLocal == "S1000D CAUTION" ||
                    style.NameLocal == "S1000D WARNING" ||
                    style.NameLocal == "S1000D Para0 Title" ||
                    style.NameLocal == "S1000D SubPara1 Title" ||
                    style.NameLocal == "S1000D SubPara2 Title" ||
                    style.NameLocal == "S1000D SubPara3 Title" ||
                    style.NameLocal == "S1000D SubPara4 Title" ||
                    style.NameLocal == "S1000D Step1" ||
                    style.NameLocal == "S1000D Step2" ||
                    style.NameLocal == "S1000D Step3" ||
                    style.NameLocal == "S1000D Step4" ||
                    style.NameLocal == "S1000D Step5" ||
                    style.NameLocal == "S1000D Step6" ||
                    style.NameLocal == "S1000D Step7" ||
                    style.NameLocal == "S1000D NumberedList" ||
                    style.NameLocal == "S1000D RandList" ||
                    style.NameLocal == "S1000D Figure Title" ||
                    style.NameLocal == "S1000D Legend" ||
                    style.NameLocal == "S1000D Table Title" ||
                    style.NameLocal == "S1000D Comment" || 
                    style.NameLocal == "S1000D ParaText")
                {
                    style.Hidden = false;
                }
                else {
                    style.Hidden = true;                
                }
            }
            // Protect takes its options as ref object, hence these boxed locals.
            object NoReset = false;
            object Password = "password";
            object UseIRM = false;
            object EnforceStyleLock = true;

            //Apply the restriction to the whole document. NOTE: If you use a Password, you have to unprotect using the SAME password
            currentDocument.Protect(Microsoft.Office.Interop.Word.WdProtectionType.wdNoProtection, ref NoReset, ref Password, ref UseIRM, ref EnforceStyleLock);
        }

        /// <summary>
        /// Closes without touching dm, GlobalVars or any document.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
        
            Close();
            
        }
        /// <summary>
        /// Unticking the other two boxes raises their CheckedChanged events, but those handlers act
        /// only when their box is ticked, so the chain stops after one step.
        /// </summary>
        private void CheckBoxDescriptive_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBoxDescriptive.Checked)
            {
                CheckBoxProcedural.Checked = false;
                CheckBoxIPD.Checked = false;
            }
        
        }

        private void CheckBoxProcedural_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBoxProcedural.Checked)
            {
                CheckBoxDescriptive.Checked = false;
                CheckBoxIPD.Checked = false;
            }

        }

        private void ButtonShowInfoCodes_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so the copy below runs only after it closes. The values are
            // taken however it was closed, and the using block disposes it afterwards.
            using (infoCodeForm ic = new infoCodeForm())
            {
                ic.ShowDialog();
                TextBoxInfoCode.Text = ic.infoCode;
                textBoxInfoName.Text = ic.infoName;
            }

        }

        private void ButtonDMRLPicker_Click(object sender, EventArgs e)
        {
            // A pick needs a DMRL path in GlobalVars; when it is empty the user is told and no
            // picker opens.
            if (GlobalVars.pathToDMRL == String.Empty) {
                System.Windows.Forms.MessageBox.Show("Select a DMRL file first.", "Solrazo S1000D");
                return;
            }
            DMRLpicker dmrlPicker = new DMRLpicker(true);
            // Modal, so refDM is read only after the picker closes. Dispose is called directly
            // because no using block wraps it.
            dmrlPicker.ShowDialog();
            dmrlPicker.Dispose();

            // When refDM holds a data module, all eleven code boxes and both names are
            // overwritten, replacing anything typed.
            if (GlobalVars.refDM != null) {
                TextBoxMI.Text = GlobalVars.refDM.modelic;
                TextBoxSD.Text = GlobalVars.refDM.SDC;
                TextBoxSys.Text = GlobalVars.refDM.system;
                TextBoxSubSys.Text = GlobalVars.refDM.subSystem;
                TextBoxSubSubSys.Text = GlobalVars.refDM.subSubSystem;
                TextBoxUnit.Text = GlobalVars.refDM.unit;
                TextBoxDC.Text = GlobalVars.refDM.disassemblyCode;
                TextBoxDCV.Text = GlobalVars.refDM.disassemblyCodeVariant;
                TextBoxInfoCode.Text = GlobalVars.refDM.infoCode;
                TextBoxInfoCV.Text = GlobalVars.refDM.infoCodeVariant;
                TextBoxLoc.Text = GlobalVars.refDM.itemLocationCode;

                textBoxTechName.Text = GlobalVars.refDM.techName;
                textBoxInfoName.Text = GlobalVars.refDM.infoName;
                                
                
            }

                       
        }

        /// <summary>
        /// Resumes work on the document captured at construction, without the OK path's checks. It
        /// sets the type and mode from that document's controls, replaces the S1000D pane, and then
        /// closes the form. dm is not published to GlobalVars.dm on this path.
        /// </summary>
        private void ButtonContinueWithOpenDocument_Click(object sender, EventArgs e)
        {
            
            
            Object start = Type.Missing;
            Object end = Type.Missing;
            // Passing Type.Missing for both ends gives the whole main text story.
            Microsoft.Office.Interop.Word.Range rng = currentDocument.Range(ref start, ref end);

            GetActiveDocumentDMdetails(rng);
            
            RemoveTaskPaneWithTitle();
            newDMTaskPane = new NewDMTaskPane();
            myNewDMTaskPane = Globals.ThisAddIn.CustomTaskPanes.Add(newDMTaskPane, "S1000D");
            myNewDMTaskPane.Visible = true;
            

            try
            {
                if (Globals.ThisAddIn.Application.ActiveDocument.FormsDesign)
                {
                    Globals.ThisAddIn.Application.ActiveDocument.ToggleFormsDesign();
                }
            }
            catch
            {

            }
            Close();

        }
        /// <summary>
        /// Walks the collection from the end so each RemoveAt shifts only entries that have already
        /// been checked. Count runs one-based in i while the indexer takes i - 1. Removal errors
        /// are ignored and the loop goes on.
        /// </summary>
        public void RemoveTaskPaneWithTitle()
        {
            //Remove any existing taskpanes with title S1000D from the collection of taskpanes...
            for (int i = Globals.ThisAddIn.CustomTaskPanes.Count; i > 0; i--)
            {
                if (Globals.ThisAddIn.CustomTaskPanes[i - 1].Title == "S1000D")
                {
                    try
                    {
                        Globals.ThisAddIn.CustomTaskPanes.RemoveAt(i - 1);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Same reading of the document as the continue button, but public and without closing the
        /// form or toggling forms design. A pane is added only when this instance has not created
        /// one before.
        /// </summary>
        public void StartContinueWithCurrentDocument()
        {
            Object start = Type.Missing;
            Object end = Type.Missing;
            Microsoft.Office.Interop.Word.Range rng = currentDocument.Range(ref start, ref end);

            GetActiveDocumentDMdetails(rng);

            RemoveTaskPaneWithTitle();
            // On a freshly built form the field is null, so the pane is created here.
            if (myNewDMTaskPane == null)
            {
                newDMTaskPane = new NewDMTaskPane();
                myNewDMTaskPane = Globals.ThisAddIn.CustomTaskPanes.Add(newDMTaskPane, "S1000D");
                myNewDMTaskPane.Visible = true;
            }

        }
        /// <summary>
        /// The first rich text control whose title and tag both match decides the type and mode,
        /// and the method returns at once. Example: Title "Procedure" with Tag "procedure" sets
        /// "procedural" and "newProc". If nothing matches, dm.dtd and GlobalVars.mode keep their
        /// earlier values. Both comparisons are exact, case included.
        /// </summary>
        private void GetActiveDocumentDMdetails(Microsoft.Office.Interop.Word.Range document)
        {
            
            if (document.ContentControls.Count > 0)
            {
                foreach (Microsoft.Office.Interop.Word.ContentControl cc in document.ContentControls)
                {
                    if (cc.Type == Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlRichText)
                    {
                        string ccTitle = cc.Title;
                        string ccTag = cc.Tag;

                        if (ccTitle == "Description")
                        {
                            if (ccTag == "description")
                            {
                                dm.dtd = "descriptive";
                                GlobalVars.mode = "newDesc";
                                return;
                            }
                        }
                        if (ccTitle == "Procedure")
                        {
                            if (ccTag == "procedure")
                            {
                                dm.dtd = "procedural";
                                GlobalVars.mode = "newProc";
                                return;
                            }
                        }
                        if (ccTitle == "Illustrated Parts Data")
                        {
                            if (ccTag == "IPD")
                            {
                                dm.dtd = "ipd";
                                GlobalVars.mode = "newIPD";
                                return;
                            }
                        }
                        
                    }

                }              
            }
            

        }

        /// <summary>
        /// Completes the three-way exclusion with the two handlers above, by the same one-step
        /// rule.
        /// </summary>
        private void CheckBoxIPD_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBoxIPD.Checked)
            {
                CheckBoxDescriptive.Checked = false;
                CheckBoxProcedural.Checked = false;
            }
        }
    }
}
