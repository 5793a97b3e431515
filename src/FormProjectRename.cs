/*
 * Lets the user edit GlobalVars.projectName, then passes the old and new names to
 * ReadWriteSettings.ChangeProjectName on Save.
 */
using System;
using System.Windows.Forms;

namespace S1000Dconverter
{
    public partial class FormProjectRename : Form
    {
        string oldName;
        ReadWriteSettings writeSettings = new ReadWriteSettings();

        public FormProjectRename()
        {
            InitializeComponent();
            // Kept so ChangeProjectName still receives the previous name after the global is
            // overwritten.
            oldName = GlobalVars.projectName;
            TextBoxProjName.Text = GlobalVars.projectName;
        }

        private void ButtonSaveProjName_Click(object sender, EventArgs e)
        {
            GlobalVars.projectName = TextBoxProjName.Text;
            writeSettings.ChangeProjectName(oldName, TextBoxProjName.Text);
            Close();
        }

        private void ButtonCancal_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
