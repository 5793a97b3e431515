/*
 * Collects the parts of a data module code, typed into eleven uppercasing boxes or filled from a
 * DMRL picker. OK joins them into a DataModule with a DMC string and stores it in
 * GlobalVars.refDM, which the caller reads after the form closes. The picker hands its choice back
 * through that same global.
 */
using System;
using System.Windows.Forms;

namespace S1000Dconverter
{
    public partial class RefDMForm : Form
    {
        public RefDMForm()
        {
            InitializeComponent();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            DataModule refdm = new DataModule();
            refdm.modelic = TextBoxMI.Text;
            refdm.SDC = TextBoxSD.Text;
            refdm.system = TextBoxSys.Text;
            refdm.subSystem = TextBoxSubSys.Text;
            refdm.subSubSystem = TextBoxSubSubSys.Text;
            refdm.unit = TextBoxUnit.Text;
            refdm.disassemblyCode = TextBoxDC.Text;
            refdm.disassemblyCodeVariant = TextBoxDCV.Text;
            refdm.infoCode = TextBoxInfoCode.Text;
            refdm.infoCodeVariant = TextBoxInfoCV.Text;
            refdm.itemLocationCode = TextBoxLoc.Text;
            // Hyphens separate the fields, but the sub-system pair and each code with its variant
            // are joined without one. With the sample values 1B, A, 29, 1, 1, 05, 01, A, 253, B, C
            // this gives DMC-1B-A-29-11-05-01A-253B-C. Empty boxes leave back-to-back hyphens.
            refdm.DMC = "DMC-"+refdm.modelic+"-"+refdm.SDC+"-"+refdm.system+"-"+refdm.subSystem+refdm.subSubSystem+"-"+refdm.unit+"-"+refdm.disassemblyCode+refdm.disassemblyCodeVariant+"-"+refdm.infoCode+refdm.infoCodeVariant+"-"+refdm.itemLocationCode;
            GlobalVars.refDM = refdm;
            this.Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ButtonDMRLPicker_Click(object sender, EventArgs e)
        {
            // The picker reads the DMRL named by this path, so it is not opened until a path is
            // set.
            if (GlobalVars.pathToDMRL == String.Empty)
            {
                MessageBox.Show("Select a DMRL file first.", "Solrazo S1000D");
                return;
            }
            DMRLpicker dmrlpicker = new DMRLpicker(true);
            dmrlpicker.ShowDialog();
            dmrlpicker.Dispose();
            // Whatever the picker left in refDM is copied into the boxes, and OK rebuilds the DMC
            // from the edited text.
            if (GlobalVars.refDM != null)
            {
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
            }
        }
    }
}
