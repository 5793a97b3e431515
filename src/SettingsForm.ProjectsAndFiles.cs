/*
 * Handles the settings form's project and file controls: creating or choosing a project, picking
 * XML data files, registering a page credit file and opening a purchase email. Project names come
 * from every projectName element in the templates XML and fill the project combo box, and changing
 * its selection reloads that project's defaults and refreshes the text boxes. Each file chooser
 * writes the chosen path into both a text box and a shared GlobalVars field, so other code reads
 * the latest choice from there. Credit registration goes through the pageCredits object, then
 * shows GlobalVars.pageCreditsRemaining in a label.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace S1000Dconverter
{
    public partial class SettingsForm : Form
    {
        private void ButtonNewProject_Click(object sender, EventArgs e)
        {
            FormProjectRename form = new FormProjectRename();
            // ShowDialog blocks until the rename dialog closes, so the project list is rebuilt and
            // the text boxes refilled only afterwards, whatever the dialog returned.
            form.ShowDialog();
            buildProjTemplateList();
            populateTextBoxes();
        }

        /// <summary>
        /// Reloads the templates file from disk on every call, so projects added since the form
        /// opened appear. Duplicate projectName values show up twice, and a file with none gives an
        /// empty list.
        /// </summary>
        private void buildProjTemplateList()
        {
            //This method builds the list of projects   
            //Load the XML in the templates file
            XDocument templatesFile = XDocument.Load(
                GlobalVars.pathToTemplates);

            //Extract the values from the projectName nodes into a list
            var projectNames = from nameElement in templatesFile.Descendants("projectName")
                               select nameElement.Value;
            // Assigning a new list replaces all combo items and can change the selection, which
            // raises SelectedIndexChanged and reloads defaults.
            comboBoxProject.DataSource = projectNames.ToList();
        }


        private void comboBoxProject_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo text is the project name itself, used as the key for reading that
            // project's defaults before the text boxes are refilled.
            string selectedProject = comboBoxProject.Text;
            defaults.readDefaultsFromSettingsFile(selectedProject);
            populateTextBoxes();
        }

        private void metroLabel17_Click(object sender, EventArgs e)
        {

        }

        private void ButtonPageCredit_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // On Cancel neither the text box nor the global path changes.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string sFileName = openFileDialog.FileName;
                TextBoxPageCredit.Text = sFileName;
                GlobalVars.pathToPageCreditFile = sFileName;
            }
        }

        private void buttonRegisterCreditFile_Click(object sender, EventArgs e)
        {
            // Only an exactly empty path is rejected; whitespace passes on to pageCredits.
            if (TextBoxPageCredit.Text != "")
            {
                //First check if credit file is already registered
                if (pageCredits.CheckIfCreditFileRegistered(TextBoxPageCredit.Text) == true)
                {
                    // An already registered file disables the button so it cannot be registered
                    // again; the remaining count is still shown. Only an unregistered file reaches
                    // SetFilePathInCreditFile.
                    buttonRegisterCreditFile.Enabled = false;
                    //Update the GUI for remaining page credits
                    labelPageCreditsRemaining.Text = GlobalVars.pageCreditsRemaining.ToString();
                }
                else if (pageCredits.SetFilePathInCreditFile(TextBoxPageCredit.Text) == true)
                {
                    //Update the GUI for remaining page credits
                    labelPageCreditsRemaining.Text = GlobalVars.pageCreditsRemaining.ToString();
                }
                else
                {
                    MessageBox.Show("Could not register credit file.");
                }
            }
            else
            {
                MessageBox.Show("Please enter a file path to the credit file, then register the file.");
            }


        }

        private void buttonSolrazoConnection_Click(object sender, EventArgs e)
        {
            // Show is non-modal, so this handler returns at once and the window stays open
            // alongside the settings form.
            SolrazoWebController webInterface = new SolrazoWebController();
            webInterface.Show();
        }

        private void ButtonPurchaseCredits_Click(object sender, EventArgs e)
        {



            // The subject and body sit in the mailto query, so the user's mail client opens a
            // prefilled message. For xdg-open the whole link is wrapped in quotes so it arrives as
            // one argument.
            string mailLink = "mailto:info@vendor.example?subject=Solrazo S1000D for Word - Page credits&body=Hi, please can you send me a page credit file for [number of credits required] credits?";
            // Mono serves no shell opener (Win32Exception): hand the link to the desktop's xdg-open.
            try { Process.Start(mailLink); }
            catch (System.ComponentModel.Win32Exception) { Process.Start("xdg-open", "\"" + mailLink + "\""); }
        }

        /// <summary>
        /// The five chooser handlers for tools, spares, supplies, warnings and cautions follow one
        /// pattern and each sets only its own GlobalVars path.
        /// </summary>
        private void buttonChooseToolCIR_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog
            {
                Filter = "XML files (*.xml)| *.xml"
            };
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string sFileName = openFileDialog1.FileName;
                textBoxToolsCIRfile.Text = sFileName;
                GlobalVars.pathToCIR_tools = sFileName;
            }
        }

        private void ButtonSparesChoose_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog
            {
                Filter = "XML files (*.xml)| *.xml"
            };
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string sFileName = openFileDialog1.FileName;
                textBoxSparesCIRfile.Text = sFileName;
                GlobalVars.pathToCIR_spares = sFileName;
            }
        }

        private void buttonSuppliesChoose_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog
            {
                Filter = "XML files (*.xml)| *.xml"
            };
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string sFileName = openFileDialog1.FileName;
                textBoxSuppliesCIRfile.Text = sFileName;
                GlobalVars.pathToCIR_supplies = sFileName;
            }
        }

        private void burronWarningsChoose_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog
            {
                Filter = "XML files (*.xml)| *.xml"
            };
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string sFileName = openFileDialog1.FileName;
                textBoxWarningsCIRfile.Text = sFileName;
                GlobalVars.pathToCIR_warnings = sFileName;
            }
        }

        private void buttonCautionChoose_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog
            {
                Filter = "XML files (*.xml)| *.xml"
            };
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string sFileName = openFileDialog1.FileName;
                textBoxCautionsCIRfile.Text = sFileName;
                GlobalVars.pathToCIR_cautions = sFileName;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no container; base.Dispose runs in
            // every case so the form's own handles are released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
