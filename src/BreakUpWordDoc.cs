/*
 * Validates or converts the S1000D data modules held in the active Word document, according to a
 * validation-only flag. splitDoc walks the content controls whose titles start with D* or P* and
 * looks each tag up in the DMRL. It skips modules whose output file already exists unless
 * overwrite is set, and passes the rest to iterateThruProcedDM or iterateThruDescDM. splitNewDMDoc
 * handles a document that is a single module, taking its code from header controls and its type
 * from one Procedure, Description or Illustrated Parts Data control. Failed checks add to
 * failedDMs, and a validation run passes only while that count is zero. Progress goes to the
 * ValidationWindow shared through GlobalVars.
 */
namespace S1000Dconverter
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Office.Tools.Word;
    using Microsoft.Win32;
    using MS_Word = Microsoft.Office.Interop.Word;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Word;

    using MetroFramework;

    // ReSharper disable All
    class BreakUpWordDoc
    {

        private PreValidationofWordDoc validateDM = new PreValidationofWordDoc();
        private S1000DTagging S1000Dtag = new S1000DTagging();

        private BuildIPDXML buildIPD = new BuildIPDXML();

        /// <summary>
        /// Range of the most recent Safety control found. It is set by splitNewDMDoc and by
        /// iterateThruProcedDM.
        /// </summary>
        Microsoft.Office.Interop.Word.Range safetyRange;

        /// <summary>
        /// Number of failed checks on this instance. It is only ever increased and never reset, and
        /// a validation run returns true only while it is still zero.
        /// </summary>
        int failedDMs;

        /// <summary>
        /// Holds the result of the last safety pre-validation. It is true again whenever
        /// validateSafetyConditions returns, because a failure sets it back after logging.
        /// </summary>
        bool passedSafetyCheck = true;
        private ValidationWindow myWindow;
        /// <summary>
        /// Copy of the entry-point flag. The iterate and validate methods read it to choose between
        /// validating and building.
        /// </summary>
        private bool valCheckOnly;
        /// <summary>
        /// Current data module. splitDoc replaces it for each container, and splitNewDMDoc takes it
        /// from GlobalVars.dm.
        /// </summary>
        private DataModule dm = new DataModule();
        /// <summary>
        /// DMCs seen so far, used to detect duplicate containers. It is cleared only when a build
        /// starts, so in validation runs it keeps entries this instance added earlier.
        /// </summary>
        private List<string> DMCsInWordDoc = new List<string>();
        /// <summary>
        /// Active document at the time this instance was created. The table-based builders and IPD
        /// validation read their tables from here, not from the document passed to the entry
        /// points.
        /// </summary>
        private Microsoft.Office.Interop.Word.Document document = Globals.ThisAddIn.Application.ActiveDocument;
        private string mode = GlobalVars.mode;

        /// <summary>
        /// Runs a validation or a build over every D* and P* container in currentDocument. It
        /// returns true only for a validation run with failedDMs at zero. It returns false when a
        /// DMC is missing from the DMRL, when a build run finishes, and when the document has no
        /// content controls.
        /// </summary>
        public bool splitDoc(Microsoft.Office.Interop.Word.Document currentDocument, bool validationCheckOnly)
        {
            Cursor.Current = Cursors.WaitCursor;
            valCheckOnly = validationCheckOnly;
            // The window is created once and stored in GlobalVars, and later runs reuse it.
            // Showing it minimized and then setting Normal brings it back to normal size even if
            // it was minimized earlier.
            if (GlobalVars.valWindow == null)
            {
                myWindow = new ValidationWindow();
                GlobalVars.valWindow = myWindow;
                myWindow.StartPosition = FormStartPosition.CenterParent;
                myWindow.WindowState = FormWindowState.Minimized;
                myWindow.Show();
                myWindow.WindowState = FormWindowState.Normal;
            }
            else
            {
                GlobalVars.valWindow.StartPosition = FormStartPosition.CenterParent;
                GlobalVars.valWindow.WindowState = FormWindowState.Minimized;
                GlobalVars.valWindow.Show();
                GlobalVars.valWindow.WindowState = FormWindowState.Normal;
            }

            // Totals are reset for each run. TotalNoOfContainers counts only the containers
            // processed below, not the ones skipped.
            GlobalVars.TotalNoOfContainers = 0;
            GlobalVars.TotalNoOfDMsSaved = 0;

            if (validationCheckOnly)
            {
                GlobalVars.valWindow.writeToWindow("\n ----- Starting Word Styling Validation Process -----");
                // Before checking, validation replaces the page-break characters across the whole
                // document; see removeLineBreaks.
                removeLineBreaks(currentDocument);
            }

            else
            {
                GlobalVars.valWindow.writeToWindow("\n ----- Starting S1000D Data Module Build -----\n");
                PageCredits pc = new PageCredits();
                pc.WritePageCreditsToValidationWindow();
                DMCsInWordDoc.Clear();  //clear all previous entries
            }


            if (currentDocument.ContentControls.Count > 0)
            {
                
                // Only controls titled with the literal prefixes D* (descriptive) or P*
                // (procedural) count as containers, and their Tag holds the DMC. All other
                // controls are passed over.
                foreach (Microsoft.Office.Interop.Word.ContentControl cc in currentDocument.ContentControls)
                {
                    if (cc.Title != null)
                    {
                        Microsoft.Office.Interop.Word.Range dmContent = cc.Range;

                        if (cc.Title.StartsWith("D*") || cc.Title.StartsWith("P*"))
                        {
                            // The tag DMC sits on the current dm only for the duplicate check.
                            // getDMobjectFromXMLfile then replaces dm with the DMRL entry for that
                            // code.
                            dm.DMC = cc.Tag;

                            checkForDuplicateDMCs(dm.DMC);

                            getDMobjectFromXMLfile(dm.DMC);

                            // Example: DMC 'DMC-ABC-A-00-00-00-00A-040A-A', issue '001', inwork
                            // '00', language 'en' and country 'US' give
                            // 'DMC-ABC-A-00-00-00-00A-040A-A_001-00_EN-US'. This is built before
                            // the null check below, and a null DMC joins in as an empty string.
                            dm.fullDMC = dm.DMC + "_" + GlobalVars.issue + "-" + GlobalVars.inwork + "_" + GlobalVars.languageCode + "-" + GlobalVars.countryCode;
                            dm.fullDMC = dm.fullDMC.ToUpper();

                            // Runs only for a DMC found in the DMRL. It converts every paragraph
                            // in the container range before the container is validated or built.
                            if(GlobalVars.AutoConvertStylesToIgnore && dm.DMC != null)
                            {   
                                DocumentProperties.convertAllParasInRangeToIgnore(dmContent);
                            }



                            // A null DMC means the DMRL lookup found no entry. The whole run stops
                            // here, and this and later containers are left untouched.
                            if (dm.DMC == null)
                            {
                                MessageBox.Show("DM not found in DMRL file. Are you sure you chose the correct project file?", dm.DMC);
                                GlobalVars.valWindow.writeToWindow("\nCould not find Data Module Code in the DMRL. Make sure you have selected the same DMRL as the one used for tagging up the document.\n ");

                                return false;
                            }

                            // With overwrite off, an existing file named fullDMC plus .xml in
                            // pathToOutput causes the container to be skipped. A skipped container
                            // is not added to TotalNoOfContainers.
                            if ((GlobalVars.OverWritePreviosuBuilds == false) && (File.Exists(GlobalVars.pathToOutput + "\\" + dm.fullDMC + ".xml")))
                            {
                                GlobalVars.valWindow.writeToWindow(dm.fullDMC + " already exists in the output folder. It will be skipped. To run it again, tick the Overwrite Previous Builds checkbox.");
                            }

                            else
                            {
                                if (cc.Title.StartsWith("P*"))
                                {
                                    iterateThruProcedDM(dmContent, dm);

                                }

                                else if (cc.Title.StartsWith("D*"))
                                {
                                    iterateThruDescDM(dmContent, dm);
                                }

                                GlobalVars.TotalNoOfContainers++;
                            }
                        }                       
                    }
                }

                // If the document has controls but none of them is a container, nothing has failed
                // and a validation run returns true here.
                if (validationCheckOnly)
                {

                    if (failedDMs == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                else
                {
                    GlobalVars.valWindow.writeToWindow("\n ***************** FINISHED *****************\n ");

                    GlobalVars.valWindow.writeToWindow("Summary: \nTotal Number of Containers in Word was: " + GlobalVars.TotalNoOfContainers.ToString() +
                                                                "\nTotal number of S1000D DMs created was: " + GlobalVars.TotalNoOfDMsSaved.ToString());


                    MessageBox.Show("Successfully created " + GlobalVars.TotalNoOfDMsSaved.ToString() + " Data Modules.", "Success!");

                    // The results form opens only when at least one module was saved and
                    // ParseCheck is set. ShowDialog blocks, so the temporary folder is deleted
                    // only after the form closes.
                    if ((GlobalVars.TotalNoOfDMsSaved > 0) && (GlobalVars.ParseCheck))
                    {
                        FormValidationResults fv = new FormValidationResults();
                        fv.ShowDialog();
                    }

                    //Delete temp folder with paragraphs/icns/etc to obtain final output
                    if (Directory.Exists(GlobalVars.pathToOutputAfterXSLT))
                    {
                        // The true argument also deletes the folder's subfolders and files.
                        Directory.Delete(GlobalVars.pathToOutputAfterXSLT, true);

                    }
                    
                }
            }

            else
            {
                // Reached only when the document has no content controls at all.
                GlobalVars.valWindow.writeToWindow("\nNo DM Containers found in document\n");
            }

            return false;
        }


        /// <summary>
        /// Handles a document that is one module rather than a set of containers. The module range
        /// comes from getRange, and its DMC and type from GetActiveDocumentDMdetails. It returns
        /// false when no module control exists or when a validation run recorded failures, and true
        /// otherwise.
        /// </summary>
        public bool splitNewDMDoc(MS_Word.Document currentDocument, bool validationCheckOnly)
        {
            BuildResourcesXML buildResourcesXML = new BuildResourcesXML();
            BuildReqCondAndCloseUp buildReqCondAndCloseUp = new BuildReqCondAndCloseUp();
         

            Cursor.Current = Cursors.WaitCursor;
            
            MS_Word.Range dmRange = getRange(currentDocument);

            // With no Procedure, Description or Illustrated Parts Data control, the method stops
            // before opening the window or changing the document.
            if (dmRange == null)
            {
                MessageBox.Show("DM range returned null. Process stopped."); 
                return false;
            }

            // Sets dm.dtd and GlobalVars.mode from the module control, builds dm.DMC from the
            // header controls and stores dm in GlobalVars.dm. The assignment below therefore
            // refers to that same object.
            GetActiveDocumentDMdetails(currentDocument.Range());

            dm = GlobalVars.dm;

            dm.fullDMC = dm.DMC + "_" + GlobalVars.issue + "-" + GlobalVars.inwork + "_" + GlobalVars.languageCode + "-" + GlobalVars.countryCode;
            dm.fullDMC = dm.fullDMC.ToUpper();

            valCheckOnly = validationCheckOnly;
            if (GlobalVars.valWindow == null)
            {
                myWindow = new ValidationWindow();
                GlobalVars.valWindow = myWindow;
                myWindow.StartPosition = FormStartPosition.CenterParent;
                myWindow.WindowState = FormWindowState.Minimized;
                myWindow.Show();
                myWindow.WindowState = FormWindowState.Normal;
            }
            else
            {
                GlobalVars.valWindow.StartPosition = FormStartPosition.CenterParent;
                GlobalVars.valWindow.WindowState = FormWindowState.Minimized;
                GlobalVars.valWindow.Show();
                GlobalVars.valWindow.WindowState = FormWindowState.Normal;
            }

            if (validationCheckOnly)
            {
                GlobalVars.valWindow.writeToWindow("\n ----- Starting Word Styling Validation Process -----");
                removeLineBreaks(currentDocument);
            }

            else
            {
                GlobalVars.valWindow.writeToWindow("\n ----- Starting S1000D Data Module Build -----\n");
                DMCsInWordDoc.Clear();  //clear all previous entries
            }

            // dtd must be exactly one of the three strings set by GetActiveDocumentDMdetails. Any
            // other value runs no iteration, and a build then still returns true.
            if (dm.dtd == "procedural")
            {
                if (!validationCheckOnly)
                {
                    // The five tables are read by position, counting from 1, from the document
                    // captured at construction: required conditions, required persons, support
                    // equipment, supplies, spares. Tables in another order go to the wrong
                    // builder, and fewer than five makes the index call fail.
                    buildReqCondAndCloseUp.BuildRequiredConditons(document.Tables[1]);
                    buildResourcesXML.BuildRequiredPersons(document.Tables[2]);
                    buildResourcesXML.BuildSupportEquipmentStructure(document.Tables[3]);
                    buildResourcesXML.BuildSupplyStructure(document.Tables[4]);
                    buildResourcesXML.BuildSparesStructure(document.Tables[5]);
                    MS_Word.Range closeUpRange = getCloseUpRange(currentDocument);
                    buildReqCondAndCloseUp.BuildCloseUp(closeUpRange);
                    // In build mode the Safety range is stored but not validated here.
                    safetyRange = getSafetyRangeinNewProcDM(currentDocument);
                    
                    // The content controls of the whole document are converted after the tables
                    // and close-up are built and before iterateThruProcedDM converts the procedure
                    // range.
                    ContentControlConvertToXML cc= new ContentControlConvertToXML();
                    cc.convertContentControlsToXML(currentDocument.Range());
                }

                else
                {
                    // In validation mode the document-level Safety control is checked here, and a
                    // failure counts once. iterateThruProcedDM checks any Safety control inside
                    // the module range again.
                    safetyRange = getSafetyRangeinNewProcDM(currentDocument);
                    if (!validateDM.preValidateSafetyConditions(safetyRange))
                    {
                        failedDMs++;
                    }
                }
                // Runs in both modes, and valCheckOnly decides whether it validates or converts.
                iterateThruProcedDM(dmRange, dm);
            } 

            else if (dm.dtd == "descriptive")
            {
                iterateThruDescDM(dmRange, dm);
            }

            else if(dm.dtd == "ipd")
            {
                iterateThroughIPD(dmRange, dm);
            }

            if (validationCheckOnly)
            {

                if (failedDMs == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
          
            // Build mode only; a validation run has already returned above.
            GlobalVars.valWindow.writeToWindow("\n ***************** FINISHED *****************\n ");

            //Delete temp folder with paragraphs/icns/etc to obtain final output
            if (Directory.Exists(GlobalVars.pathToOutputAfterXSLT))
            {
                Directory.Delete(GlobalVars.pathToOutputAfterXSLT, true);

            }
            return true;
        }

        /// <summary>
        /// Validates or builds an illustrated parts module. Validation first checks the selected
        /// schema and then the IPD table through validateContents.
        /// </summary>
        private void iterateThroughIPD(MS_Word.Range dmContent, DataModule dm)
        {
            if (valCheckOnly)
            {
                GlobalVars.valWindow.writeToWindow("**** " + dm.DMC + " - " + dm.techName + " - " + dm.infoName + " ****");
                GlobalVars.valWindow.writeToWindow("Validating IPD layout against context rules.");
                // Only the three listed schema names are accepted for IPD. Any other name counts
                // as one failure, calls RestoreOriginalWordDocAndRemoveTmp and returns without
                // validating the table.
                if (GlobalVars.schemaName != "S1000D 4.1 XML" && GlobalVars.schemaName != "S1000D 4.2 XML" && GlobalVars.schemaName != "S1000D 5.0 XML")
                {
                    MessageBox.Show(GlobalVars.schemaName + " is not currently supported for IPD conversion.", "Solrazo Word to S1000D");
                    GlobalVars.valWindow.writeToWindow(GlobalVars.schemaName + " is not currently supported for IPD conversion. Please choose another S1000D version. If this is required, you can submit a feature request with support@company.example");
                    failedDMs++;
                    // Any exception from the restore is swallowed, so the failure already logged
                    // and counted stands.
                    try
                    {
                        DMfileOperations dMfileOperations = new DMfileOperations();
                        dMfileOperations.RestoreOriginalWordDocAndRemoveTmp();
                    }
                    catch
                    { }
                    return;
                }
                // dm.dtd is 'ipd' on this path, so validateContents takes its last branch.
                validateContents(dmContent, dm);
            }

            else if (!valCheckOnly)
            {
               // In build mode the IPD is built from the first table of the captured document.
               // dmContent is not used. No 2.3 save restores the document here, so it is done
               // once the module is saved.
               buildIPD.ValidateAndBuildIPDstructure( document.Tables[1], dm, false);
               new DMfileOperations().RestoreOriginalWordDocAndRemoveTmp();
            }
        }

        /// <summary>
        /// Shared by both entry points. It sets dtd to procedural and reads the DM Title and Safety
        /// controls inside dmContent. Then it either validates the range or passes it to
        /// S1000DTagging for conversion.
        /// </summary>
        public void iterateThruProcedDM(Microsoft.Office.Interop.Word.Range dmContent, DataModule dm)
        {
            if (valCheckOnly)
            {
                // This heading is written before the loop, so it shows the techName dm held on
                // entry, not the DM Title read below.
                GlobalVars.valWindow.writeToWindow("**** " + dm.DMC + " - " + dm.techName + " - " + dm.infoName + " ****");
                GlobalVars.valWindow.writeToWindow("Procedural DM container - Validating Word Styles against context rules.");
            }
            // validateContents branches on dtd, so dtd must be set before that call. This
            // overrides any earlier value.
            dm.dtd = "procedural";

            foreach (Microsoft.Office.Interop.Word.ContentControl cc in dmContent.ContentControls)
            {
                switch (cc.Title)
                {
                    case "DM Title":
                        // Each DM Title control overwrites the last one, so the last one in the
                        // range wins. The control text is stored as it is.
                        dm.techName = cc.Range.Text;
                        break;

                    case "Safety":
                            // Every Safety control in the range is checked, and each failure adds
                            // one to failedDMs. This happens in build mode as well as in
                            // validation.
                            safetyRange = cc.Range;
                            validateSafetyConditions(safetyRange);
                        break;
                }
            }

            if (valCheckOnly)
            {
                validateContents(dmContent, dm);  
            }

            else if (!valCheckOnly)
            {
                S1000Dtag.convertWordToXML(dm, dmContent);
            }
        }

        /// <summary>
        /// Rejects descriptive containers that hold Support Equipment, Supply or Spare controls,
        /// then validates or converts the rest. It sets dtd to descriptive first, for the same
        /// reason as the procedural path.
        /// </summary>
        public void iterateThruDescDM(Microsoft.Office.Interop.Word.Range dmContent, DataModule dm)
        {
            dm.dtd = "descriptive";

            bool initValidation = true;

            foreach (Microsoft.Office.Interop.Word.ContentControl cc in dmContent.ContentControls)
            {
                switch (cc.Title)
                {
                    // Each offending control shows its own message box and log line, so two Spare
                    // controls give two boxes. The container still counts as one failure, added
                    // once at the end.
                    case "Support Equipment":
                        System.Windows.Forms.MessageBox.Show("You cannot have Support Equipment listed in Descriptive DMs.", dm.DMC);
                        GlobalVars.valWindow.writeToWindow("!! You cannot have Support Equipment listed in Descriptive DMs - Failed Initial check !!", "fail");
                        initValidation = false;
                        break;

                    case "Supply":
                        System.Windows.Forms.MessageBox.Show("You cannot have Supplies listed in Descriptive DMs.", dm.DMC);
                        GlobalVars.valWindow.writeToWindow("!! You cannot have Supplies listed in Descriptive DMs - Failed Initial check !!", "fail");
                        initValidation = false;
                        break;

                    case "Spare":
                        System.Windows.Forms.MessageBox.Show("You cannot have Spares listed in Descriptive DMs.", dm.DMC);
                        GlobalVars.valWindow.writeToWindow("!! You cannot have Spares listed in Descriptive DMs - Failed Initial check !!", "fail");
                        initValidation = false;
                        break;

                    // A title control is allowed and is not checked.
                    case "DM Title":
                        break;
                }
            }

            // If the initial check failed, validateContents is skipped and the container is
            // counted as failed.
            if(valCheckOnly && initValidation)
            {
                GlobalVars.valWindow.writeToWindow("**** " + dm.DMC + " - " + dm.techName + " - " + dm.infoName + " ****");
                GlobalVars.valWindow.writeToWindow("Descriptive DM container - Validating Word Styles against context rules.");

                validateContents(dmContent, dm);

            }

            else if (!valCheckOnly)
            {
                // In build mode, a container that failed the initial check is neither converted
                // nor added to failedDMs.
                if(initValidation)
                {
                    S1000Dtag.convertWordToXML(dm, dmContent);
                }
            }

            else
            {
                failedDMs++;
            }
        }

        /// <summary>
        /// Returns the range of the first control in document order titled Procedure, Description
        /// or Illustrated Parts Data, or null when there is none. Unlike
        /// GetActiveDocumentDMdetails, it ignores the tag and the control type.
        /// </summary>
        private Microsoft.Office.Interop.Word.Range getRange(MS_Word.Document doc)
        {
            MS_Word.Range dmContent = null;
            foreach (MS_Word.ContentControl cc in doc.ContentControls)
            {
                if ((cc.Title == "Procedure") || (cc.Title == "Description") || (cc.Title == "Illustrated Parts Data"))
                {
                    dmContent = cc.Range;
                    return dmContent;

                }
            }
            return dmContent;
        }

        /// <summary>
        /// Returns the range of the first control titled CloseUp, or null when there is none.
        /// </summary>
        private MS_Word.Range getCloseUpRange(MS_Word.Document doc)
        {
            MS_Word.Range closeUpContent = null;
            foreach (MS_Word.ContentControl cc in doc.ContentControls)
            {
                if (cc.Title == "CloseUp")
                {
                    closeUpContent = cc.Range;
                    return closeUpContent;
                }
            }
            return closeUpContent;
        }


        /// <summary>
        /// Returns the range of the first control titled Safety, or null when there is none.
        /// </summary>
        private MS_Word.Range getSafetyRangeinNewProcDM(MS_Word.Document doc)
        {
            MS_Word.Range dmSafetyContent = null;
            foreach (MS_Word.ContentControl cc in doc.ContentControls)
            {
                if (cc.Title == "Safety")
                {
                    dmSafetyContent = cc.Range;
                    return dmSafetyContent;
                }
            }
            return dmSafetyContent;
        }

        /// <summary>
        /// Runs the safety pre-validation on one range. A failure adds one to failedDMs and logs a
        /// fail line, and the flag is left true either way.
        /// </summary>
        private void validateSafetyConditions(MS_Word.Range safetyRange)
        {
            passedSafetyCheck = validateDM.preValidateSafetyConditions(safetyRange);

            if (passedSafetyCheck)
            {
                return;
            }

            if (!passedSafetyCheck)
            {
                failedDMs++;
                GlobalVars.valWindow.writeToWindow("!!!!! DM Failed Safety Condition check !!!!!", "fail");
                // Setting the flag back to true stops it carrying into later containers; the
                // failure stays recorded in failedDMs.
                passedSafetyCheck = true;
                return;
            }
        }

        /// <summary>
        /// Logs a pass or fail banner according to dtd and adds one to failedDMs on failure. Any
        /// dtd other than procedural or descriptive is treated as IPD.
        /// </summary>
        private void validateContents(MS_Word.Range dmRange, DataModule dm)
        {
            if (dm.dtd == "procedural")
            {
               if (validateDM.preValidateContainers(dmRange, dm, valCheckOnly) && passedSafetyCheck)
                {
                    GlobalVars.valWindow.writeToWindow("*************************************************", "pass");
                    GlobalVars.valWindow.writeToWindow("*** Procedural DM Passed Validation ***", "pass");
                    GlobalVars.valWindow.writeToWindow("*************************************************", "pass");
                    
                }

                else
                {
                    GlobalVars.valWindow.writeToWindow("**************************************************", "fail");                  
                    GlobalVars.valWindow.writeToWindow("**** Procedural DM Failed Validation  ****", "fail");
                    GlobalVars.valWindow.writeToWindow("**************************************************", "fail");

                    failedDMs++;

                }
            }

            else if(dm.dtd == "descriptive")
            {
                if (validateDM.preValidateContainers(dmRange, dm, valCheckOnly))
                {
                    GlobalVars.valWindow.writeToWindow("*************************************************", "pass");
                    GlobalVars.valWindow.writeToWindow("*** Descriptive DM Passed Validation ***", "pass");
                    GlobalVars.valWindow.writeToWindow("*************************************************", "pass");
                    
                }
                else
                {
                    GlobalVars.valWindow.writeToWindow("**************************************************", "fail");
                    GlobalVars.valWindow.writeToWindow("**** Descriptive DM Failed Validation  ****", "fail");
                    GlobalVars.valWindow.writeToWindow("**************************************************", "fail");

                    failedDMs++;
                }
            }

            else
            {
                // Table 1 of the captured document is checked with true as the last argument for
                // validation only. iterateThroughIPD passes false to build.
                if (buildIPD.ValidateAndBuildIPDstructure(document.Tables[1], dm, true))
                {
                    GlobalVars.valWindow.writeToWindow("*************************************************", "pass");
                    GlobalVars.valWindow.writeToWindow("*** Illustrated Parts DM Passed Validation ***", "pass");
                    GlobalVars.valWindow.writeToWindow("*************************************************", "pass");
                }
                else
                {
                    GlobalVars.valWindow.writeToWindow("**************************************************", "fail");
                    GlobalVars.valWindow.writeToWindow("**** Illustrated Parts DM Failed Validation  ****", "fail");
                    GlobalVars.valWindow.writeToWindow("**************************************************", "fail");

                    failedDMs++;
                }
            }


        }


        /// <summary>
        /// Replaces dm with a new object from the DMRL lookup. Any fields set on the previous dm
        /// are dropped, including the DMC taken from the tag, and splitDoc then checks the new DMC
        /// for null.
        /// </summary>
        private void getDMobjectFromXMLfile(string dmc)
        {
            XMLReadClass dmrlReader = new XMLReadClass();
            dm = dmrlReader.GetDataModuleDetails(dmc);
        }

        /// <summary>
        /// Each repeat of a DMC adds one failure. The code is stored only once, so a third
        /// occurrence also fails. It adds dm.DMC, which equals dmc at its only call site.
        /// </summary>
        private void checkForDuplicateDMCs(string dmc)
        {
            if (DMCsInWordDoc.Contains(dmc))
            {
                failedDMs++;
                GlobalVars.valWindow.writeToWindow("Multiple DM Containers with the same DMC found.", "fail");
            }
            else
            {
                DMCsInWordDoc.Add(dm.DMC);
            }
        }

        /// <summary>
        /// Replaces every character 12 (form feed) in the whole document with two paragraph marks.
        /// This changes the open document itself. Errors are logged and not thrown.
        /// </summary>
        private void removeLineBreaks(MS_Word.Document currentDocument)
        {

            try
            {
                object unmatch = System.Reflection.Missing.Value;
                object findText = "\f"; //page break
                object replaceText = "^p^p"; //Use PP for dual line breaks, Use P for one line break

                // The three true arguments are MatchCase, MatchWholeWord and MatchWildcards, and
                // wdReplaceAll replaces every match in one call.
                currentDocument.Range().Find.Execute(ref findText,
                                                   true, true, true, ref unmatch, ref unmatch,
                                                   ref unmatch, ref unmatch, ref unmatch, ref replaceText,
                                                   MS_Word.WdReplace.wdReplaceAll, ref unmatch, ref unmatch,
                                                   ref unmatch, ref unmatch);
            }
            catch
            {
                GlobalVars.valWindow.writeToWindow("Problem encountered while removing any section breaks present...");
            }
        }


        /// <summary>
        /// Rich-text controls decide dtd and GlobalVars.mode only when both their title and their
        /// tag match. If several match, the last one wins.
        /// </summary>
        private void GetActiveDocumentDMdetails(MS_Word.Range document)
        {

            if (document.ContentControls.Count > 0)
            {
                foreach (MS_Word.ContentControl cc in document.ContentControls)
                {
                    if (cc.Type == MS_Word.WdContentControlType.wdContentControlRichText)
                    {
                        var ccTitle = cc.Title;
                        var ccTag = cc.Tag;

                        if (ccTitle == "Description" && ccTag == "description")
                        {
                            dm.dtd = "descriptive";
                            GlobalVars.mode = "newDesc";
                        }

                        if (ccTitle == "Procedure" && ccTag == "procedure")
                        {
                            dm.dtd = "procedural";
                            GlobalVars.mode = "newProc";
                        }

                        if (ccTitle == "Illustrated Parts Data" && ccTag == "IPD")
                        {
                            dm.dtd = "ipd";
                            GlobalVars.mode = "newIPD";
                        }
                    }

                }

                // The header codes and names must be read before the DMC is assembled on the next
                // line.
                GetDMCFromHeader();
                GetTechNameAndInfoName();
                // Example: MI 'ABC', SDC 'A', System '00', SubSystem '1', SubSubSystem '0', Unit
                // '00', DisCode '00', DisCodeV 'A', InfoCode '040', InfoCodeV 'A' and ItemLocCode
                // 'A' give 'DMC-ABC-A-00-10-00-00A-040A-A'. Subsystem and subsubsystem,
                // disassembly code and variant, and info code and variant are joined without
                // hyphens.
                dm.DMC = "DMC-" + dm.modelic + "-" + dm.SDC + "-" + dm.system + "-" + dm.subSystem + dm.subSubSystem + "-" + dm.unit + "-" +
                    dm.disassemblyCode + dm.disassemblyCodeVariant + "-" + dm.infoCode + dm.infoCodeVariant + "-" + dm.itemLocationCode;
                GlobalVars.dm = dm;
            }
        }

        /// <summary>
        /// Searches every story of the active document, headers and footers included, for the
        /// eleven code controls by title. A later match overwrites an earlier one, and a title that
        /// is absent leaves its field unchanged.
        /// </summary>
        private void GetDMCFromHeader()
        {
            foreach (MS_Word.Range storyRange in Globals.ThisAddIn.Application.ActiveDocument.StoryRanges)
            {
                MS_Word.ContentControls ccs = storyRange.ContentControls;
                // Stories with no content controls are skipped.
                if (ccs != null && ccs.Count > 0)
                {
                    foreach (MS_Word.ContentControl cc in ccs)
                    {
                        if (cc.Title == "MI")
                        {
                            dm.modelic = cc.Range.Text;
                        }
                        if (cc.Title == "SDC")
                        {
                            dm.SDC = cc.Range.Text;
                        }
                        if (cc.Title == "System")
                        {
                            dm.system = cc.Range.Text;
                        }
                        if (cc.Title == "SubSystem")
                        {
                            dm.subSystem = cc.Range.Text;
                        }
                        if (cc.Title == "SubSubSystem")
                        {
                            dm.subSubSystem = cc.Range.Text;
                        }
                        if (cc.Title == "Unit")
                        {
                            dm.unit = cc.Range.Text;
                        }
                        if (cc.Title == "DisCode")
                        {
                            dm.disassemblyCode = cc.Range.Text;
                        }
                        if (cc.Title == "DisCodeV")
                        {
                            dm.disassemblyCodeVariant = cc.Range.Text;
                        }
                        if (cc.Title == "InfoCode")
                        {
                            dm.infoCode = cc.Range.Text;
                        }

                        if (cc.Title == "InfoCodeV")
                        {
                            dm.infoCodeVariant = cc.Range.Text;
                        }
                        if (cc.Title == "ItemLocCode")
                        {
                            dm.itemLocationCode = cc.Range.Text;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads TechName and InfoName from the active document, not from the range passed to
        /// GetActiveDocumentDMdetails. The last match of each title wins, and an absent title
        /// leaves its field unchanged.
        /// </summary>
        private void GetTechNameAndInfoName()
        {
            if (Globals.ThisAddIn.Application.ActiveDocument.ContentControls.Count > 0)
            {
                foreach (MS_Word.ContentControl cc in Globals.ThisAddIn.Application.ActiveDocument.ContentControls)
                {
                    // Only plain-text controls are read here, the type NewDMform fills.
                    if (cc.Type == MS_Word.WdContentControlType.wdContentControlText)
                    {
                        var ccTitle = cc.Title;
                        if (ccTitle == "TechName")
                        {
                            dm.techName = cc.Range.Text;
                        }
                        if (ccTitle == "InfoName")
                        {
                            dm.infoName = cc.Range.Text;
                        }
                    }
                }
            }
        }
    }
}
