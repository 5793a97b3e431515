/*
 * Writes finished data-module XML documents into the output folder, naming each file from the
 * module's fullDMC, with one save method per schema issue (2.3, 4.2 and 5.0). Each save method
 * first stores the next available ICN from the board sequence number. It then saves only when no
 * file exists or overwriting is enabled, reports the outcome to the shared validation window and
 * can run schema validation. The 2.3 path also updates the global saved-module counters and,
 * outside legacy mode, calls RestoreOriginalWordDocAndRemoveTmp. The 5.0 path rewrites the
 * namespace before saving and then removes a leftover _tmp file from the post-XSLT folder.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Interop.Word;
using System.Xml.Schema;
using System.IO;
using System.Windows.Forms;

namespace S1000Dconverter
{
    partial class DMfileOperations
    {
        /// <summary>
        /// Settings writer that each save method uses to record the next available ICN before any
        /// file is written.
        /// </summary>
        ReadWriteSettings writeSettings;
        /// <summary>
        /// Validator run after a successful save when GlobalVars.ParseCheck is set.
        /// </summary>
        s1000dValidation validate;
        /// <summary>
        /// Word document that was active when this object was constructed.
        /// </summary>
        Document currentDocument;
        string tmpFileName;

        /// <summary>
        /// Returns true only when the file was written, either fresh or after deleting an existing
        /// one. It returns false when the file exists and overwriting is off, or when the overwrite
        /// throws. The ICN is written first, so it is stored even when the save is refused.
        /// Example: pathToOutput "C:\out" and fullDMC "DMC-A" give the path "C:\out\DMC-A.xml".
        /// </summary>
        public bool saveS1000Dfile23(XDocument doc, DataModule dm, int boardSequenceNumber)
        {
            writeSettings.writeNextAvailableICNToSettingsFile(boardSequenceNumber.ToString());

            if (System.IO.File.Exists(GlobalVars.pathToOutput + "\\" + dm.fullDMC + ".xml") == false)
            {
                doc.Save(GlobalVars.pathToOutput + "\\" + dm.fullDMC + ".xml");

                // The success message and validation run only when the selected schema name is
                // exactly "S1000D 2.3 XML"; the file is saved and counted either way.
                if (GlobalVars.schemaName == "S1000D 2.3 XML")
                {
                    GlobalVars.valWindow.writeToWindow("***** Successfully built and saved " + dm.fullDMC + " *****", "pass");
                    if (GlobalVars.ParseCheck)
                    {
                        validate.SchemaValidate(dm);
                    }
                }

                // The per-type counters match dtd exactly, so any other value, including null,
                // raises only the overall total.
                if (dm.dtd == "descriptive")
                {
                    GlobalVars.TotalNoOfDescriptDMsSaved++;
                }
                else if (dm.dtd == "procedural")
                {
                    GlobalVars.TotalNoOfProcedDMsSaved++;
                }
                GlobalVars.TotalNoOfDMsSaved++;

                if (GlobalVars.mode != "legacy")
                {
                    RestoreOriginalWordDocAndRemoveTmp();
                }

                return true;
            }
            else if (GlobalVars.OverWritePreviosuBuilds)
            {
                // Delete comes before Save, so the old file is gone before the new one is written.
                // Any exception in this block is reported as a locked file and falls through to
                // return false.
                try
                {
                    System.IO.File.Delete(GlobalVars.pathToOutput + "\\" + dm.fullDMC + ".xml");
                    doc.Save(GlobalVars.pathToOutput + "\\" + dm.fullDMC + ".xml");
                    if (GlobalVars.schemaName == "S1000D 2.3 XML")
                    {
                        GlobalVars.valWindow.writeToWindow("***** Successfully built and saved " + dm.fullDMC + " *****", "pass");
                        if (GlobalVars.ParseCheck)
                        {
                            validate.SchemaValidate(dm);
                        }
                    }


                    if (dm.dtd == "descriptive")
                    {
                        GlobalVars.TotalNoOfDescriptDMsSaved++;
                    }
                    else if (dm.dtd == "procedural")
                    {
                        GlobalVars.TotalNoOfProcedDMsSaved++;
                    }
                    GlobalVars.TotalNoOfDMsSaved++;

                    if (GlobalVars.mode != "legacy")
                    {
                        RestoreOriginalWordDocAndRemoveTmp();
                    }

                    return true;
                }
                catch
                {
                    GlobalVars.valWindow.writeToWindow("Could not overwite existing DM from Output folder. It may be locked. Delete the DM manually and run again. " + dm.fullDMC, "fail");
                }
            }
            else
            {
                GlobalVars.valWindow.writeToWindow("File already exists. Data Module not saved: " + dm.fullDMC, "fail");
            }
            // Reached only on the two refusal paths, so the Word document is still restored when
            // nothing was saved.
            if (GlobalVars.mode != "legacy")
            {
                RestoreOriginalWordDocAndRemoveTmp();
            }
            return false;
        }
        /// <summary>
        /// Follows the same exist-or-overwrite rules as the 2.3 method. It always reports success,
        /// updates no counters, does not touch the Word document and returns nothing, so callers
        /// cannot tell whether the file was written.
        /// </summary>
        public void SaveS1000Dfile42(XDocument doc, DataModule dm, int boardSequenceNumber)
        {
            writeSettings.writeNextAvailableICNToSettingsFile(boardSequenceNumber.ToString());

            if (System.IO.File.Exists(GlobalVars.pathToOutput + "\\" + dm.fullDMC + ".xml") == false)
            {
                doc.Save(GlobalVars.pathToOutput + "\\" + dm.fullDMC + ".xml");
                GlobalVars.valWindow.writeToWindow("***** Successfully built and saved  " + dm.fullDMC + " *****", "pass");
                if (GlobalVars.ParseCheck)
                {
                    validate.SchemaValidate(dm);
                }
            }
            else if (GlobalVars.OverWritePreviosuBuilds)
            {
                try
                {
                    System.IO.File.Delete(GlobalVars.pathToOutput + "\\" + dm.fullDMC + ".xml");
                    doc.Save(GlobalVars.pathToOutput + "\\" + dm.fullDMC + ".xml");
                    GlobalVars.valWindow.writeToWindow("***** Successfully built and saved " + dm.fullDMC + " *****", "pass");
                    if (GlobalVars.ParseCheck)
                    {
                        validate.SchemaValidate(dm);
                    }
                }
                catch
                {
                    GlobalVars.valWindow.writeToWindow("Could not overwite existing DM from Output folder. It may be locked. Delete the DM manually and run again. " + dm.DMC, "fail");
                }
            }
            else
            {
                GlobalVars.valWindow.writeToWindow("File already exists. Data Module not saved: " + dm.fullDMC, "fail");
            }
        }
        /// <summary>
        /// Converts the document to the 5.0 namespace before the existence check, so the converted
        /// copy is what gets written and the passed-in doc is left as it was.
        /// </summary>
        public void SaveS1000Dfile50(XDocument doc, DataModule dm, int boardSequenceNumber)
        {
            writeSettings.writeNextAvailableICNToSettingsFile(boardSequenceNumber.ToString());

            XDocument doc2 = changeDeclarationTo50(doc);

            if (System.IO.File.Exists(GlobalVars.pathToOutput + "\\" + dm.fullDMC + ".xml") == false)
            {
                doc2.Save(GlobalVars.pathToOutput + "\\" + dm.fullDMC + ".xml");
                GlobalVars.valWindow.writeToWindow("***** Successfully built and saved " + dm.fullDMC + " *****", "pass");
                if (GlobalVars.ParseCheck)
                {
                    validate.SchemaValidate(dm);
                }
            }
            else if (GlobalVars.OverWritePreviosuBuilds)
            {
                try
                {
                    System.IO.File.Delete(GlobalVars.pathToOutput + "\\" + dm.fullDMC + ".xml");
                    doc2.Save(GlobalVars.pathToOutput + "\\" + dm.fullDMC + ".xml");
                    GlobalVars.valWindow.writeToWindow("***** Successfully built and saved " + dm.fullDMC + " *****", "pass");
                    if (GlobalVars.ParseCheck)
                    {
                        validate.SchemaValidate(dm);
                    }
                }
                catch
                {
                    GlobalVars.valWindow.writeToWindow("Could not overwite existing DM from Output folder. It may be locked. Delete the DM manually and run again. " + dm.fullDMC, "fail");
                }
            }
            else
            {
                GlobalVars.valWindow.writeToWindow("File already exists. Data Module not saved: " + dm.fullDMC, "fail");
            }

            // Runs whatever the save outcome was. Clearing the attributes first lets a read-only
            // _tmp file be deleted. Any failure, such as the file not existing, is ignored.
            try
            {
                System.IO.File.SetAttributes(GlobalVars.pathToOutputAfterXSLT + "\\" + dm.fullDMC + "_tmp.xml", FileAttributes.Normal);
                System.IO.File.Delete(GlobalVars.pathToOutputAfterXSLT + "\\" + dm.fullDMC + "_tmp.xml");
            }
            catch
            {
            }
        }
        /// <summary>
        /// Deletes temp.xml from the post-XSLT folder and then the module's own output XML. Both
        /// steps share one try, so if the first throws, the second is never attempted and a single
        /// failure message is shown.
        /// </summary>
        public void deleteTempFiles(DataModule dm)
        {
            try
            {
                System.IO.File.SetAttributes(Path.Combine(GlobalVars.pathToOutputAfterXSLT, "temp.xml"), FileAttributes.Normal);
                System.IO.File.Delete(Path.Combine(GlobalVars.pathToOutputAfterXSLT, "temp.xml"));
                System.IO.File.SetAttributes(Path.Combine(GlobalVars.pathToOutput, (dm.fullDMC + ".xml")), FileAttributes.Normal);
                System.IO.File.Delete(Path.Combine(GlobalVars.pathToOutput, (dm.fullDMC + ".xml")));
                GlobalVars.valWindow.writeToWindow("Temp files removed...");
            }
            catch
            {
                GlobalVars.valWindow.writeToWindow("Could not delete the temp files...", "fail");
            }
        }

        /// <summary>
        /// Serializes the document to text, replaces every occurrence of the 4.2 namespace URI with
        /// the 5.0 one and parses the result into a new document. Because it works on text,
        /// matching strings in attribute values or element content change too. ToString leaves out
        /// the XML declaration, so Save writes its default one.
        /// </summary>
        public XDocument changeDeclarationTo50(XDocument xdoc)
        {
            string xdocStr = xdoc.ToString();
            string newVersion = xdocStr.Replace("http://www.s1000d.org/S1000D_4-2/", "http://www.s1000d.org/S1000D_5-0/");
            return XDocument.Parse(newVersion);
        }

        public bool DoesDMExist(DataModule dm)
        {
            if (System.IO.File.Exists(GlobalVars.pathToOutput + "\\" + dm.fullDMC + ".xml") == false)
            {
                return true;
            }

            return false;
        }

        private void BuildValidationResultsTable()
        {
            FormValidationResults sbv = new FormValidationResults();
            sbv.ShowDialog();
        }

        /// <summary>
        /// ActiveDocument is read once here, so currentDocument keeps pointing at that document for
        /// the life of this object even if the user switches documents.
        /// </summary>
        public DMfileOperations()
        {
            this.writeSettings = new ReadWriteSettings();
            this.validate = new s1000dValidation();
            this.currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
            this.tmpFileName = string.Empty;
        }
    }
}
