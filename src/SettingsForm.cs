/*
 * Loads the current settings from the shared GlobalVars values into the form's controls, lets the
 * user edit them, and on OK checks the required fields and pushes the checkbox and schema choices
 * back into GlobalVars. OK then writes every field to the settings file through one
 * ReadWriteSettings instance, creates shell data modules from the same values, and closes. The
 * constructor also looks up whether the page credit file is registered, which decides whether OK
 * asks to register it. Cancel closes without writing anything, but a DMRL path chosen with the
 * browse button has already been put into GlobalVars.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace S1000Dconverter
{
    public partial class SettingsForm : Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Held for the form's lifetime; OK uses it both to set the active project and to write the
        /// settings file.
        /// </summary>
        private ReadWriteSettings defaults = new ReadWriteSettings();

        public SettingsForm()
        {
            // Only designer setup and control population are guarded; a failure is reported in a
            // message box and construction carries on, so the page credit check below can run on
            // partly filled controls.
            try
            {
                InitializeComponent();
                // Build project list from settings file read.
                // Settings file must be read first!
                buildProjTemplateList();
                // The page credit check below reads TextBoxPageCredit, so it depends on this call
                // having filled that box from GlobalVars.pathToPageCreditFile.
                populateTextBoxes();



            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not load Settings form " + ex.ToString());
            }
            //make highlightstyles disapear - werid bug in win 11 makes them vissible.... 
            CheckBoxHighlightStyledText.Visible = false;

            //connect to credit file,chrck if already registered
            pageCredits = new PageCredits();

            // When no page credit path was loaded, the check is skipped, the remaining-credits
            // label keeps its designer text and the register button stays enabled.
            if(TextBoxPageCredit.Text != "")
            {
                bool creditfilefound = pageCredits.CheckIfCreditFileRegistered(TextBoxPageCredit.Text);

                // The label shows the shared count as it stands after the check call.
                int pageCreditsRemaining = GlobalVars.pageCreditsRemaining;
                labelPageCreditsRemaining.Text = pageCreditsRemaining.ToString();


                if (creditfilefound)
                {
                    // Disabling the button also turns off the registration prompt in
                    // ButtonOK_Click, which tests this Enabled flag.
                    this.buttonRegisterCreditFile.Enabled = false;
                }


            }




        }

        // object reference to page credits.
        PageCredits pageCredits;


        // Write to Temaplte settings file in local directory - concervative option adheres to security
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // check if fields filled
            if (TextBoxCountry.Text == "" || TextBoxLanguage.Text == "" || TextBoxDMIssue.Text == "" || TextBoxInWorkNumber.Text == "" || TextBoxSecurity.Text == "")
            {
                // Only country, language, issue, in-work and security are required; other fields
                // may be saved empty. Returning here leaves the form open and nothing is written.
                MessageBox.Show("Please enter values in all fields.", "Solrazo S1000D for Word");
                return;
            }

            string newactiveProject = comboBoxProject.Text;
            // The active project is set before the full write below, which also receives the same
            // project name.
            defaults.setActiveDefaultProject(newactiveProject);

            // Both locals are overwritten on every path below; they carry the checkbox states into
            // the file write.
            bool boolUseDMCforAttribute = true;
            bool highlightStyle = false;

            // The checkbox sets three values: the local passed to the write, the GlobalVars flag,
            // and the "yes"/"no" string that populateTextBoxes reads back to restore the checkbox.
            if (CheckBoxForceContainerDMC.Checked)
            {
                boolUseDMCforAttribute = true;
                GlobalVars.UseDMCforContentControl = true;
                GlobalVars.forceContainerDMC = "yes";
  
            }
            else
            {
                boolUseDMCforAttribute = false;
                GlobalVars.UseDMCforContentControl = false;
                GlobalVars.forceContainerDMC = "no";

            }

            // The highlight checkbox is hidden in the constructor, so its state as loaded from
            // GlobalVars is what gets saved here.
            if (CheckBoxHighlightStyledText.Checked)
            {
                highlightStyle = true;
                GlobalVars.hightlightStyledText = "yes";

            }
            else
            {
                highlightStyle = false;
                GlobalVars.hightlightStyledText = "no";

            }

            //register the page credit file path
            if (this.buttonRegisterCreditFile.Enabled && TextBoxPageCredit.Text != "")
            {
                // Asked only when the file was not found as registered at load time and a path has
                // been entered; answering No still saves everything else.
                DialogResult createCreditFile = MessageBox.Show("Do you want to register the Page Credit file location?", "Register Credfit File", MessageBoxButtons.YesNo);
                if (createCreditFile == DialogResult.Yes)
                {

                    pageCredits.SetFilePathInCreditFile(TextBoxPageCredit.Text);
                }
            }


            string new_schemaSelection = comboBoxSchema.Text;

            // Exact text match: any other schema name, or an empty combo, sets is41 to false. The
            // schema text itself is saved unchanged either way.
            if (comboBoxSchema.Text == "S1000D 4.1 XML")
            {
                GlobalVars.is41 = true;
            }
            else
            {
                GlobalVars.is41 = false;
            }


            //build BREX object from text boxes
            DataModule BREX_for_form = GetBrexRef();


            //update settings file
            defaults.writeDefaultsToSettingsFile(
                comboBoxProject.Text,
                    new_schemaSelection,
                    TextBoxOrig.Text,
                    TextBoxRPCCage.Text,
                    TextBoxLanguage.Text,
                    TextBoxCountry.Text,
                    TextBoxSecurity.Text,
                    TextBoxICNshortCage.Text,
                    TextBoxICN2.Text,
                    TextBoxSequenceNumber.Text,
                    TextBoxDMRLfile.Text,
                    TextBoxFigures.Text,
                    TextBoxTables.Text,
                    TextBoxSpares.Text,
                    TextBoxSupplies.Text,
                    TextBoxSupportEquip.Text,
                    TextBoxFigNumber.Text,
                    TextBoxTableNumber.Text,
                    TextBoxSupEqNumber.Text,
                    TextBoxSupplyNumber.Text,
                    TextBoxSpareNumber.Text,
                    TextBoxPageCredit.Text,
                    TextBoxDMIssue.Text,
                    TextBoxInWorkNumber.Text,
                    boolUseDMCforAttribute,
                    highlightStyle,
                    BREX_for_form,
                    textBoxToolsCIRfile.Text,
                    textBoxSparesCIRfile.Text,
                    textBoxSuppliesCIRfile.Text,
                    textBoxWarningsCIRfile.Text,
                    textBoxCautionsCIRfile.Text

                    );

           //create shell data modules for new project
            WriteDefaultsToShellDMs(
                TextBoxOrig.Text,
                TextBoxRPCCage.Text,
                TextBoxLanguage.Text,
                TextBoxSecurity.Text,
                TextBoxCountry.Text,
                TextBoxDMIssue.Text,
                TextBoxInWorkNumber.Text,
                BREX_for_form

                );

            // The form closes only after the settings write and the shell data module write have
            // both returned.
            this.Close();

        }

        /// <summary>
        /// Builds a new DataModule from the eleven BREX text boxes, field for field the reverse of
        /// the BREX block in populateTextBoxes; values are taken as typed, with no checks.
        /// </summary>
        private DataModule GetBrexRef()
        {

            return new DataModule
            {

                modelic = BrexTextBoxMI.Text,
                SDC = BrexTextBoxSD.Text,
                system = BrexTextBoxSys.Text,
                subSystem = BrexTextBoxSubSys.Text,
                subSubSystem = BrexTextBoxSubSubSys.Text,
                unit = BrexTextBoxUnit.Text,
                disassemblyCode = BrexTextBoxDC.Text,
                disassemblyCodeVariant = BrexTextBoxDCV.Text,
                infoCode = BrexTextBoxInfoCode.Text,
                infoCodeVariant = BrexTextBoxInfoCV.Text,
                itemLocationCode = BrexTextBoxLoc.Text
            };
        }


        /// <summary>
        /// In "legacy" mode, attaches either the highlight or the plain legacy template to Word's
        /// active document, depending on the highlight checkbox, and refreshes the document styles
        /// from it; in any other mode it does nothing. Any failure, including having no active
        /// document, ends in one generic message.
        /// </summary>
        private void UpdateTemplate()
        {
            try
            {

                var doc = Globals.ThisAddIn.Application.ActiveDocument;

                if (GlobalVars.mode == "legacy")
                {
                    //attach active template
                    if (CheckBoxHighlightStyledText.Checked)
                    {

                        object template_path_highlright = GlobalVars.pathToLegacyTemplateHighlight;

                        // set_AttachedTemplate takes its argument by ref as an object, so the path
                        // is first copied into an object local.
                        doc.set_AttachedTemplate(ref template_path_highlright);
                        // Reapplies the newly attached template's styles to the document's text.
                        doc.UpdateStyles();

                    }
                    else
                    {

                        object template_path = GlobalVars.pathToLegacyTemplate;

                        doc.set_AttachedTemplate(ref template_path);
                        doc.UpdateStyles();


                    }

                }

            }
            catch
            {
                MessageBox.Show("Could not apply template.");
            }




        }



        /// <summary>
        /// Settings in the file are untouched, but a DMRL path picked with the browse button stays
        /// in GlobalVars.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // abandon changes exit form
            this.Close();
        }






        // populate form text boxes with memory setting variables values
        // called from constructor select variable method
        // must update when adding new form field
        private void populateTextBoxes()
        {
            //populate form form memory or defaults value in settings file.
            if (GlobalVars.is41)
            {
                comboBoxSchema.Text = "S1000D 4.1 XML";
            }


            comboBoxSchema.Text = GlobalVars.schemaName;
            comboBoxProject.Text = GlobalVars.projectName;
            TextBoxOrig.Text = GlobalVars.origCage;
            TextBoxRPCCage.Text = GlobalVars.rpcCage;
            TextBoxLanguage.Text = GlobalVars.languageCode;
            TextBoxCountry.Text = GlobalVars.countryCode;
            TextBoxSecurity.Text = GlobalVars.securityCode;
            TextBoxDMIssue.Text = GlobalVars.issue;
            TextBoxInWorkNumber.Text = GlobalVars.inwork;
            TextBoxICNshortCage.Text = GlobalVars.ICNshortCage;
            TextBoxICN2.Text = GlobalVars.ICNformat2;
            // The sequence number is padded to five digits with leading zeros, so 42 shows as
            // "00042".
            TextBoxSequenceNumber.Text = GlobalVars.ICNnextAvailbleSequenceNumber.ToString("00000");
            TextBoxDMRLfile.Text = GlobalVars.pathToDMRL;
            TextBoxFigures.Text = GlobalVars.figureAttributeName;
            TextBoxTables.Text = GlobalVars.tableAttributeName;
            TextBoxSpares.Text = GlobalVars.spareAttributeName;
            TextBoxSupplies.Text = GlobalVars.supplyAttributeName;
            TextBoxSupportEquip.Text = GlobalVars.supEquipAttributeName;
            TextBoxFigNumber.Text = GlobalVars.figNumberFormat;
            TextBoxTableNumber.Text = GlobalVars.tabNumberFormat;
            TextBoxSupEqNumber.Text = GlobalVars.supequipNumberFormat;
            TextBoxSpareNumber.Text = GlobalVars.spareNumberFormat;
            TextBoxSupplyNumber.Text = GlobalVars.supplyNumberFormat;
            TextBoxPageCredit.Text = GlobalVars.pathToPageCreditFile;

            // If GlobalVars.BREX is null, the member access below throws, and the constructor's
            // catch reports it, leaving the later boxes and both checkboxes unset.
            DataModule BREX_from_settings = GlobalVars.BREX;
            BrexTextBoxMI.Text = BREX_from_settings.modelic;
            BrexTextBoxSD.Text = BREX_from_settings.SDC;
            BrexTextBoxSys.Text = BREX_from_settings.system;
            BrexTextBoxSubSys.Text = BREX_from_settings.subSystem;
            BrexTextBoxSubSubSys.Text = BREX_from_settings.subSubSystem;
            BrexTextBoxUnit.Text = BREX_from_settings.unit;
            BrexTextBoxDC.Text = BREX_from_settings.disassemblyCode;
            BrexTextBoxDCV.Text = BREX_from_settings.disassemblyCodeVariant;
            BrexTextBoxInfoCode.Text = BREX_from_settings.infoCode;
            BrexTextBoxInfoCV.Text = BREX_from_settings.infoCodeVariant;
            BrexTextBoxLoc.Text = BREX_from_settings.itemLocationCode;

            textBoxToolsCIRfile.Text = GlobalVars.pathToCIR_tools;
            textBoxSparesCIRfile.Text = GlobalVars.pathToCIR_spares;
            textBoxSuppliesCIRfile.Text = GlobalVars.pathToCIR_supplies;
            textBoxWarningsCIRfile.Text = GlobalVars.pathToCIR_warnings;
            textBoxCautionsCIRfile.Text = GlobalVars.pathToCIR_cautions;

            // Only the exact string "yes" checks the box; any other value, including null, leaves
            // it unchecked.
            if (GlobalVars.forceContainerDMC == "yes")
            {
                CheckBoxForceContainerDMC.Checked = true;
            }
            else
            {
                CheckBoxForceContainerDMC.Checked = false;
            }

            // Same rule as above: only "yes" checks the hidden highlight box, and its state is
            // what OK saves.
            if (GlobalVars.hightlightStyledText == "yes")
            {
                CheckBoxHighlightStyledText.Checked = true;
            }
            else
            {
                CheckBoxHighlightStyledText.Checked = false;
            }

        }

        /// <summary>
        /// Lets the user pick the DMRL file; cancelling the dialog leaves both the text box and
        /// GlobalVars unchanged.
        /// </summary>
        private void ButtonDMRLselect_Click(object sender, EventArgs e)
        {
            // The filter limits the listed files to the .xml extension.
            OpenFileDialog dlg = new OpenFileDialog();
            //set filter in dialog
            dlg.Filter = "XML files (*.xml)| *.xml";

            //get value from dialog
            if (dlg.ShowDialog() == DialogResult.OK)
            {

                string dmrlFile = dlg.FileName;
                TextBoxDMRLfile.Text = dmrlFile;

                // GlobalVars is updated at once, so the new path takes effect for the rest of the
                // session even if the form is cancelled; it reaches the settings file only when OK
                // is pressed.
                GlobalVars.pathToDMRL = dmrlFile;
            }


        }

   


    }

}
