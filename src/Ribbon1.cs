/*
 * Handles the add-in's ribbon buttons in Word, and each handler opens one thing: a form, a task
 * pane, Excel, a folder or a web page. The create and convert handlers both call
 * readDefaultsFromSettingsFile first, then IsLicenseValid, then compare GlobalVars.licensedModules
 * with "all" or a module key. Convert goes through RunS1000DWorkbench, which captures the active
 * document, copies the listed styles into it from the template, adds a task pane and turns Forms
 * Design on. Creating a new DM turns Forms Design off instead. The handlers share currentDocument
 * and the static task pane field.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Interop;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Excel;
using word = Microsoft.Office.Interop.Word;
using excel = Microsoft.Office.Interop.Excel;
using System.Diagnostics;
using System.Security.Cryptography;

namespace S1000Dconverter
{
    public partial class Ribbon1
    {
        /// <summary>
        /// Shared settings reader; each handler that uses it reloads the file at click time rather
        /// than relying on an earlier load.
        /// </summary>
        private ReadWriteSettings defaults = new ReadWriteSettings();
        private LicenseManager licenseMan = new LicenseManager();
        /// <summary>
        /// Set by RunS1000DWorkbench and applyLegacyWordTemplate from ActiveDocument;
        /// restrictStyles reads it, so one of those must have run first or it is null.
        /// </summary>
        private word.Document currentDocument;

        private void Ribbon1_Load(object sender, RibbonUIEventArgs e)
        {

        }

        /// <summary>
        /// The licence is checked before the module key, and only "all" or "new" opens the form.
        /// The form is shown modelessly, so the Forms Design step below runs straight away rather
        /// than after the form closes.
        /// </summary>
        private void newDM_Click(object sender, RibbonControlEventArgs e)
        {
            // Loads the settings before the licence and module checks run.
            defaults.readDefaultsFromSettingsFile(string.Empty);
            if (licenseMan.IsLicenseValid())

            {
                // Exact, case-sensitive string match; a value of "leg" fails here and shows the
                // refusal message.
                if (GlobalVars.licensedModules == "all" || GlobalVars.licensedModules == "new")
                {
                    NewDMform newDM = new NewDMform();
                    newDM.StartPosition = FormStartPosition.CenterParent;
                    newDM.Show();
                }
                else
                {
                    //Licence invalid message
                    MessageBox.Show("Cannot find a licence for the 'Solrazo S1000D Word Author' tool. \r\nPlease contact info@vendor.example");
                    // As below, a refused user's document is left as it was.
                    return;
                }


            }
            else
            {
                // licence invalid message
                MessageBox.Show("Cannot find a licence for the 'Solrazo S1000D Word Author' tool. \r\nPlease contact info@vendor.example");
                return;
            }

            //switch off design mode to allow tagging
            try
            {
                // Toggle only when it is on, because ToggleFormsDesign flips the state; calling it
                // unconditionally would switch design mode on for a document that had it off. Any
                // failure here, such as no open document, is swallowed.
                if (Globals.ThisAddIn.Application.ActiveDocument.FormsDesign == true)
                {
                    Globals.ThisAddIn.Application.ActiveDocument.ToggleFormsDesign();
                }
            }
            catch { }
        }
        private void legacyTagging_Click(object sender, RibbonControlEventArgs e)
        {
            defaults.readDefaultsFromSettingsFile(string.Empty);

            bool licstatus = licenseMan.IsLicenseValid();
            // The mode is set before the licence test, so it changes even when the run is then
            // refused.
            GlobalVars.mode = "legacy";
            // licence test 
            if (licstatus == false)
            {
                MessageBox.Show("Cannot find a licence for the 'Solrazo S1000D Convert' Module. \r\nPlease contact info@vendor.example");
                return;
            }

            // "all" or "leg" unlock conversion; any other value, including "new", gets the
            // refusal.
            if (GlobalVars.licensedModules == "all" || GlobalVars.licensedModules == "leg")
            {
                this.RunS1000DWorkbench();
            }
            else
            {
                MessageBox.Show("Cannot find a licence for the 'Solrazo S1000D Convert' Module. \r\nPlease contact info@vendor.example");

            }
        }
        /// <summary>
        /// A new pane object is built on each run. myLegacyTaskPane is public and static, so it is
        /// reachable without a Ribbon1 instance and holds the pane added most recently.
        /// </summary>
        LegacyTaskPane legacyPane;
        public static global::Microsoft.Office.Tools.CustomTaskPane myLegacyTaskPane;
        /// <summary>
        /// Order matters: the document is captured first, then styles are copied into it, then the
        /// pane is shown. Each call adds another "S1000D" pane to CustomTaskPanes rather than
        /// reusing the previous one.
        /// </summary>
        private void RunS1000DWorkbench()
        {
            // ActiveDocument throws when no document is open; then there is nothing to convert.
            try
            {
                currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
            }
            catch
            {
                MessageBox.Show("Open the Word document to convert first.");
                return;
            }
            // Commit the styles to the active Word document from the template
            // The template has the potential to become infected with garbage over time, so better to just add what is needed.
            ApplyS1000DStylesFromTemplate();
            // show the Word Authoring task pane
            legacyPane = new LegacyTaskPane();
            myLegacyTaskPane = Globals.ThisAddIn.CustomTaskPanes.Add(legacyPane, "S1000D");
            myLegacyTaskPane.Visible = true;
            //switch on design mode
            if (Globals.ThisAddIn.Application.ActiveDocument.FormsDesign == false)
            {
                // The opposite of newDM_Click: design mode is forced on here, again toggled only
                // when it is currently off.
                Globals.ThisAddIn.Application.ActiveDocument.ToggleFormsDesign();
            }
        }
        /// <summary>
        /// Walks every style in currentDocument, unhiding the names listed and hiding all others.
        /// Matching is on NameLocal, the localized name, so a style whose local name differs from
        /// the listed text ends up hidden.
        /// </summary>
        private void restrictStyles()
        {
            //Restrict styles that are not needed
            foreach (Microsoft.Office.Interop.Word.Style f in currentDocument.Styles)
            {
                if (f.NameLocal == "S1000D Ignore" || f.NameLocal == "S1000D NOTE" || f.NameLocal == "S1000D CAUTION" || f.NameLocal == "S1000D WARNING" || f.NameLocal == "S1000D Para0 Title" || f.NameLocal == "S1000D SubPara1 Title" || f.NameLocal == "S1000D SubPara2 Title" || f.NameLocal == "S1000D SubPara3 Title" || f.NameLocal == "S1000D SubPara4 Title" || f.NameLocal == "S1000D Step1" || f.NameLocal == "S1000D Step2" || f.NameLocal == "S1000D Step3" || f.NameLocal == "S1000D Step4" || f.NameLocal == "S1000D Step5" || f.NameLocal == "S1000D Step6" || f.NameLocal == "S1000D Step7" || f.NameLocal == "S1000D NumberedList" || f.NameLocal == "S1000D RandList" || f.NameLocal == "S1000D Figure Title" || f.NameLocal == "S1000D Legend" || f.NameLocal == "S1000D Table Title" || f.NameLocal == "S1000D Comment" || f.NameLocal == "S1000D ParaText")
                {
                    f.Hidden = false;
                }
                else
                {
                    f.Hidden = true;
                }
            }
            currentDocument.Protect(Microsoft.Office.Interop.Word.WdProtectionType.wdNoProtection, false, "password", false, true);
        }

        /// <summary>
        /// Copies each named style from the template file into the active document, addressed by
        /// its full path, with one OrganizerCopy call per name; the 27 names mean 27 calls. There
        /// is no try here, so an exception from any call stops the loop, leaving later styles
        /// uncopied, and propagates out of RunS1000DWorkbench before the pane is added.
        /// </summary>
        private void ApplyS1000DStylesFromTemplate()
        {
            string templatePath = GlobalVars.pathToLegacyTemplate;
            string[] StylesArray = {
        "S1000D Ignore",
        "S1000D NOTE",
        "S1000D CAUTION",
        "S1000D WARNING",
        "S1000D NumberedList",
        "S1000D RandList",
        "S1000D Figure Title",
        "S1000D Table Title",
        "S1000D ParaText",
        "S1000D Para0 Title",
        "S1000D SubPara1 Title",
        "S1000D SubPara2 Title",
        "S1000D SubPara3 Title",
        "S1000D SubPara4 Title",
        "S1000D Step Title",
        "S1000D Step1",
        "S1000D Step2",
        "S1000D Step3",
        "S1000D Step4",
        "S1000D Step5",
        "S1000D Step6",
        "S1000D Step7",
        "S1000D Legend",
        "S1000D Req Conds <reqcond>",
        "S1000D Close Up <closereq>",
        "S1000D Comment",
        "S1000D Supplies & Equip"};

            // Because i starts at zero and steps by one, != ends the loop right after the last
            // index, just as < would.
            for (int i = 0; i != StylesArray.Length; i++)
            {
                Globals.ThisAddIn.Application.OrganizerCopy(
                            Source: templatePath,
                            Destination: Globals.ThisAddIn.Application.ActiveDocument.FullName,
                            Name: StylesArray[i],
                            Object: Microsoft.Office.Interop.Word.WdOrganizerObject.wdOrganizerObjectStyles);
            }
        }

        /// <summary>
        /// Attaches the highlighting template when hightlightStyledText is exactly "yes" and the
        /// plain template otherwise. UpdateStyles then pulls the attached template's style
        /// definitions into the document. A failure in either call shows the same message.
        /// </summary>
        private void applyLegacyWordTemplate()

        {
            currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
            if (GlobalVars.hightlightStyledText == "yes")
            {
                try
                {
                    currentDocument.set_AttachedTemplate(GlobalVars.pathToLegacyTemplateHighlight);
                    currentDocument.UpdateStyles();
                }
                catch { System.Windows.Forms.MessageBox.Show("Could not add the required Word Template. It maybe being used by another instance of Word."); }
            }
            else
            {
                try
                {
                    currentDocument.set_AttachedTemplate(GlobalVars.pathToLegacyTemplate);
                    currentDocument.UpdateStyles();
                }
                catch { System.Windows.Forms.MessageBox.Show("Could not add the required Word Template. It maybe being used by another instance of Word."); }
            }
        }

        /// <summary>
        /// Reads settings, then shows the form modally, so this handler waits until it closes. An
        /// exception from either the read or the form lands in the catch, which appends the full
        /// exception text to the message.
        /// </summary>
        private void buttonSettings_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                defaults.readDefaultsFromSettingsFile(string.Empty);
                // initialise form
                SettingsForm settingsForm = new SettingsForm();
                settingsForm.StartPosition = FormStartPosition.CenterParent;
                // Show the settings form
                settingsForm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not read from Settings file. \r\n\r\n" + ex);
            }
        }

        private void buttonOpenDMRL_Click(object sender, RibbonControlEventArgs e)
        {
            // Settings are loaded only when the DMRL path is empty; the path is then tested again,
            // since that load may have filled it.
            if (GlobalVars.pathToDMRL == string.Empty)
            {
                ReadWriteSettings settingsWriter = new ReadWriteSettings();
                settingsWriter.readDefaultsFromSettingsFile(string.Empty);
            }
            if (GlobalVars.pathToDMRL != string.Empty)
            {
                MessageBox.Show("You are opening the .xlsx (Excel file) verson of your DMRL. \r\nIf you make any changes to the file, in order for the changes to be reflected in this S1000D Add-in, make sure you do a File 'Save As' and select 'XML' as the format from Excel.", "Remember to Save As XML");
                Type objClassType;
                excel.Application excelApp;
                string excelClassId = "00024500-0000-0000-C000-000000000046";

                // The Excel type is resolved from the COM class id string, and CreateInstance
                // below starts a new Excel instance on every click.
                objClassType = Type.GetTypeFromCLSID(new Guid(excelClassId));

                // Create an instance from the type above 
                excelApp = (excel.Application)System.Activator.CreateInstance(objClassType);

                excelApp.Visible = true;
                string libraryPath = GlobalVars.pathToDMRL;
                // The .xml path is turned into the spreadsheet path by text replacement, for
                // example C:\dm\dmrl.xml becomes C:\dm\dmrl.xlsx.
                libraryPath = GlobalVars.pathToDMRL.Replace(".xml", ".xlsx");
                // The workbook is opened writable (ReadOnly is false) in the visible Excel
                // instance, so the user can edit and then re-save it as XML.
                Microsoft.Office.Interop.Excel.Workbook excelWorkbook = excelApp.Workbooks.Open(libraryPath, 0, false, 5, "", "", false, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false);
                Microsoft.Office.Interop.Excel.Sheets excelSheets = excelWorkbook.Worksheets;
            }
            else
            {
                MessageBox.Show("Please enter a DMRL path in the Settings dialog first.");
            }
        }

        private void buttonOpenOutputFolder_Click(object sender, RibbonControlEventArgs e)
        {
            string outputFolder = GlobalVars.pathToOutput;
            // Only an existing folder is opened; Process.Start on a folder path hands it to the
            // system shell.
            if (Directory.Exists(outputFolder))
            {
                // Mono serves no shell opener (Win32Exception): hand the folder to the desktop's xdg-open.
                try { Process.Start(outputFolder); }
                catch (System.ComponentModel.Win32Exception) { Process.Start("xdg-open", "\"" + outputFolder + "\""); }
            }
            else { MessageBox.Show("Output Directory not found!"); }
        }

        private void buttonUserGuide_Click(object sender, RibbonControlEventArgs e)
        {
            string address = "https://userguide.example";
            // Mono serves no shell opener (Win32Exception): hand the address to the desktop's xdg-open.
            try { System.Diagnostics.Process.Start(address); }
            catch (System.ComponentModel.Win32Exception) { System.Diagnostics.Process.Start("xdg-open", "\"" + address + "\""); }
        }

        /// <summary>
        /// Only shows a contact message; no connection is made.
        /// </summary>
        private void buttonConnectToSolrazo_Click(object sender, RibbonControlEventArgs e)
        {
            MessageBox.Show("To enable the integration to the Solrazo S1000D Suite CSDB, please contact us.\r\n info@vendor.example", "Contact us");
        }

        /// <summary>
        /// This is the "Support" button wired in the designer; it opens the support page the same
        /// way the user guide handler opens its address.
        /// </summary>
        private void button1_Click(object sender, RibbonControlEventArgs e)
        {
            string address = "https://support.example/servicedesk/customer/portal/2/group/7/create/264";
            // Mono serves no shell opener (Win32Exception): hand the address to the desktop's xdg-open.
            try { System.Diagnostics.Process.Start(address); }
            catch (System.ComponentModel.Win32Exception) { System.Diagnostics.Process.Start("xdg-open", "\"" + address + "\""); }
        }
    }
}
