/*
 * Shows the rows of the XML file at GlobalVars.pathToDMRL in a grid so the user can pick one data
 * module. Picking a row, by Select or double-click, copies its coding fields into dm. In reference
 * mode dm is handed to GlobalVars.refDM and the form closes. Otherwise the user must choose
 * Descriptive or Procedural, and must confirm if the row is already marked "Allocated". The DMC is
 * then recorded through XMLWriteClass.updateDMRL. Only if that reports success is a "Content"
 * content control added at the selection of the Word document that was active when the form
 * opened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace S1000Dconverter
{
    public partial class DMRLpicker : Form
    {
        /// <summary>
        /// Holds the parsed DMRL; dmrlDataView wraps its first table and is the grid's data source.
        /// </summary>
        DataSet dmrlDataSet;
        DataView dmrlDataView;
        /// <summary>
        /// Result of the last updateDMRL call; allocation goes on to tagging only when this is
        /// true.
        /// </summary>
        Boolean updatedDMRL=false;
        ContentControlTagging preTag;
        Boolean _refDMmode;
        XMLWriteClass xmlWriter;
        /// <summary>
        /// The same instance is overwritten on every pick, so its fields always reflect the most
        /// recent row.
        /// </summary>
        DataModule dm;
        /// <summary>
        /// Captured once in the constructor, so tagging targets this document even if another one
        /// becomes active while the picker is open.
        /// </summary>
        Document currentDocument;
        

        /// <summary>
        /// if refDMmode is true, then it becomes a reference DM selector and will update the global refundant
        /// DM variable. 
        /// </summary>
        public DMRLpicker(bool refDMmode)
        {
            currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
            preTag = new ContentControlTagging();
            xmlWriter = new XMLWriteClass();
            dm = new DataModule();
            _refDMmode = refDMmode;
            // Must run before ReadDataFromXMLdmrl, because populating binds to and hides columns
            // of dataGridViewDMRL, which is created here.
            InitializeComponent();
            ReadDataFromXMLdmrl();
            // Reference mode never reads the DM type, so the choice is hidden.
            if (_refDMmode) { radioButtonDescriptive.Visible = false; radioButtonProcedural.Visible = false; }
            
        }

        public void ReadDataFromXMLdmrl()
        {
            try
            {
                dmrlDataSet = new DataSet();
                dmrlDataView = new DataView();

                // Any failure here or below, such as a missing file or a column absent from the
                // first table, falls to the catch. The grid is then left unbound, and the user
                // only sees a message.
                dmrlDataSet.ReadXml(GlobalVars.pathToDMRL);

                dmrlDataView.Table = dmrlDataSet.Tables[0];

                // Renaming here gives the grid columns the names used by populateDMRLdataGrid,
                // allocateDM and the "DM Allocated" checks.
                dmrlDataView.Table.Columns["dmc"].ColumnName = "DMC";
                dmrlDataView.Table.Columns["modelic"].ColumnName = "Model";
                dmrlDataView.Table.Columns["sdc"].ColumnName = "SDC";
                dmrlDataView.Table.Columns["chapnum"].ColumnName = "Chap";
                dmrlDataView.Table.Columns["section"].ColumnName = "Sect";
                dmrlDataView.Table.Columns["subsect"].ColumnName = "SubSec";
                dmrlDataView.Table.Columns["subject"].ColumnName = "Subject";
                dmrlDataView.Table.Columns["discode"].ColumnName = "DisCode";
                dmrlDataView.Table.Columns["discodev"].ColumnName = "DisCodeV";
                dmrlDataView.Table.Columns["incode"].ColumnName = "InfoCode";
                dmrlDataView.Table.Columns["incodev"].ColumnName = "InfoCodeV";
                dmrlDataView.Table.Columns["itemloc"].ColumnName = "Loc";
                dmrlDataView.Table.Columns["techname"].ColumnName = "TechName";
                dmrlDataView.Table.Columns["infoname"].ColumnName = "InfoName";
                dmrlDataView.Table.Columns["status"].ColumnName = "Status";
                dmrlDataView.Table.Columns["dmAllocated"].ColumnName = "DM Allocated";

                populateDMRLdataGrid();
            }
            catch
            {
                MessageBox.Show("Could not read from DMRL. Please try again.");

            }
           
        }

        private void populateDMRLdataGrid()
        {
            dataGridViewDMRL.DataSource = dmrlDataView;
            dataGridViewDMRL.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewDMRL.MultiSelect = false;
            // Hides the coding columns, leaving DMC, TechName, InfoName and DM Allocated visible,
            // along with any columns not renamed above; the hidden cells are still read by
            // allocateDM.
            this.dataGridViewDMRL.Columns["Model"].Visible = false;
            this.dataGridViewDMRL.Columns["SDC"].Visible = false;
            this.dataGridViewDMRL.Columns["Chap"].Visible = false;
            this.dataGridViewDMRL.Columns["Sect"].Visible = false;
            this.dataGridViewDMRL.Columns["SubSec"].Visible = false;
            this.dataGridViewDMRL.Columns["Subject"].Visible = false;
            this.dataGridViewDMRL.Columns["DisCode"].Visible = false;
            this.dataGridViewDMRL.Columns["DisCodeV"].Visible = false;
            this.dataGridViewDMRL.Columns["InfoCode"].Visible = false;
            this.dataGridViewDMRL.Columns["InfoCodeV"].Visible = false;
            this.dataGridViewDMRL.Columns["Loc"].Visible = false;
            this.dataGridViewDMRL.Columns["Status"].Visible = false;


            dataGridViewDMRL.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // With no selected row, SelectedRows[0] in allocateDM would throw, so nothing happens.
            if (dataGridViewDMRL.SelectedRows.Count == 0) { return; }

            // Here e is typed EventArgs, so overload resolution picks allocateDM(EventArgs), which
            // reads SelectedRows[0] rather than a row index.
            if (_refDMmode) { allocateDM(e); } else {

                if (radioButtonDescriptive.Checked == false && radioButtonProcedural.Checked == false)
                {
                    MessageBox.Show("Select either Descriptive or Procedural DM type", "Choose Schema");
                }
                else
                {
                    // A DBNull cell converts to an empty string, so a row with no allocation value
                    // counts as not allocated and needs no confirmation.
                    if(dataGridViewDMRL.SelectedRows[0].Cells["DM Allocated"].Value.ToString() == "Allocated")
                    {
                        if ((MessageBox.Show("This DM has been allocated already. Are you sure you want to use this DM again?", "DM Used", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                        {
                            allocateDM(e);
                        }
                    }
                    else { allocateDM(e); }

                }

            }
          }

        private void ItemDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double-click on the column header, which has no data row to
            // allocate.
            if (e.RowIndex < 0) { return; }

            // Same checks as buttonSelect_Click. Because e is a DataGridViewCellEventArgs, the
            // allocateDM overload that reads Rows[e.RowIndex] is chosen.
            if (_refDMmode) { allocateDM(e); } else {
                if (radioButtonDescriptive.Checked == false && radioButtonProcedural.Checked == false)
                {
                    MessageBox.Show("Select either Descriptive or Procedural DM type", "Choose Schema");
                }
                else
                {
                    if (dataGridViewDMRL.Rows[e.RowIndex].Cells["DM Allocated"].Value.ToString() == "Allocated")
                    {
                        if ((MessageBox.Show("This DM has been allocated already. Are you sure you want to use this DM again?", "DM Used", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                        {
                            allocateDM(e);
                        }
                    }
                    else { allocateDM(e); }
                }

            } }

        /// <summary>
        /// Copies the clicked row's cells into dm. It then either records and tags the pick, or
        /// publishes it as GlobalVars.refDM in reference mode.
        /// </summary>
        private void allocateDM(DataGridViewCellEventArgs e)
        {
            {

                dm.DMC = dataGridViewDMRL.Rows[e.RowIndex].Cells["dmc"].Value.ToString();
                dm.modelic = dataGridViewDMRL.Rows[e.RowIndex].Cells["Model"].Value.ToString();
                dm.SDC = dataGridViewDMRL.Rows[e.RowIndex].Cells["SDC"].Value.ToString();
                dm.system = dataGridViewDMRL.Rows[e.RowIndex].Cells["Chap"].Value.ToString();
                dm.subSystem = dataGridViewDMRL.Rows[e.RowIndex].Cells["Sect"].Value.ToString();
                dm.subSubSystem = dataGridViewDMRL.Rows[e.RowIndex].Cells["SubSec"].Value.ToString();
                dm.unit = dataGridViewDMRL.Rows[e.RowIndex].Cells["Subject"].Value.ToString();
                dm.disassemblyCode = dataGridViewDMRL.Rows[e.RowIndex].Cells["DisCode"].Value.ToString();
                dm.disassemblyCodeVariant = dataGridViewDMRL.Rows[e.RowIndex].Cells["DisCodeV"].Value.ToString();
                dm.infoCode = dataGridViewDMRL.Rows[e.RowIndex].Cells["InfoCode"].Value.ToString();
                dm.infoCodeVariant = dataGridViewDMRL.Rows[e.RowIndex].Cells["InfoCodeV"].Value.ToString();
                dm.itemLocationCode = dataGridViewDMRL.Rows[e.RowIndex].Cells["Loc"].Value.ToString();
                dm.techName = dataGridViewDMRL.Rows[e.RowIndex].Cells["TechName"].Value.ToString();
                dm.infoName = dataGridViewDMRL.Rows[e.RowIndex].Cells["InfoName"].Value.ToString();
                
                if (!_refDMmode)
                {
                    // When updateDMRL returns false, the form stays open and nothing is tagged, so
                    // the user can try again.
                    writeToXMLfile();
                    if (updatedDMRL == true)
                    {
                        this.Close();
                        checkAndTagItUp();
                    }
                        
                }
                else {
                    GlobalVars.refDM = dm;
                    this.Close();
                }
            }
            
        }

        /// <summary>
        /// Same as the overload above, but reads the currently selected row; callers must ensure
        /// one exists.
        /// </summary>
        private void allocateDM(EventArgs e)
        {
            
            {
                
                dm.DMC = dataGridViewDMRL.SelectedRows[0].Cells["dmc"].Value.ToString();
                dm.modelic = dataGridViewDMRL.SelectedRows[0].Cells["Model"].Value.ToString();
                dm.SDC = dataGridViewDMRL.SelectedRows[0].Cells["SDC"].Value.ToString();
                dm.system = dataGridViewDMRL.SelectedRows[0].Cells["Chap"].Value.ToString();
                dm.subSystem = dataGridViewDMRL.SelectedRows[0].Cells["Sect"].Value.ToString();
                dm.subSubSystem = dataGridViewDMRL.SelectedRows[0].Cells["SubSec"].Value.ToString();
                dm.unit = dataGridViewDMRL.SelectedRows[0].Cells["Subject"].Value.ToString();
                dm.disassemblyCode = dataGridViewDMRL.SelectedRows[0].Cells["DisCode"].Value.ToString();
                dm.disassemblyCodeVariant = dataGridViewDMRL.SelectedRows[0].Cells["DisCodeV"].Value.ToString();
                dm.infoCode = dataGridViewDMRL.SelectedRows[0].Cells["InfoCode"].Value.ToString();
                dm.infoCodeVariant = dataGridViewDMRL.SelectedRows[0].Cells["InfoCodeV"].Value.ToString();
                dm.itemLocationCode = dataGridViewDMRL.SelectedRows[0].Cells["Loc"].Value.ToString();
                dm.techName = dataGridViewDMRL.SelectedRows[0].Cells["TechName"].Value.ToString();
                dm.infoName = dataGridViewDMRL.SelectedRows[0].Cells["InfoName"].Value.ToString();
              
                if (!_refDMmode)
                {
                    writeToXMLfile();
                    if (updatedDMRL == true)
                    {
                        this.Close();
                        checkAndTagItUp();
                    }
                }
                else
                {
                    GlobalVars.refDM = dm;
                    this.Close();
                }
            }

        }

        private void writeToXMLfile()
        {
            // Passes only the DMC; the returned flag gates the close-and-tag step in allocateDM.
            updatedDMRL = xmlWriter.updateDMRL(dm.DMC);
        }
        /// <summary>
        /// Builds the content-control title as "&lt;dtd&gt;* &lt;techName&gt; * &lt;infoName&gt;"
        /// and inserts a "Content" tag carrying the DMC at the current selection. The radio button
        /// choice sets dtd to "P" or "D".
        /// </summary>
        private void checkAndTagItUp()
        {
            if (radioButtonProcedural.Checked==true)
            {
                dm.dtd = "P";

                string contentTitle = dm.dtd + "* " + dm.techName + " * " + dm.infoName;

                int techNameLength = dm.techName.Length;
                int titleLength = contentTitle.Length;

                // Example: a 60-character techName is cut to its first 50 characters. With a
                // 20-character infoName the title is 3+50+3+20 = 76 characters, which the next
                // step cuts to 64. A techName of 51 to 55 characters is kept whole. The shortened
                // techName also stays in dm.
                if (techNameLength > 55)
                {
                    dm.techName = dm.techName.Remove(50);
                    contentTitle = dm.dtd + "* " + dm.techName + " * " + dm.infoName;
                    titleLength = contentTitle.Length;
                }

                if (titleLength > 64)
                {
                    contentTitle = contentTitle.Remove(64);
                }

                // When this global setting is on, the title built above is discarded in favour of
                // "<dtd>* <DMC>", with no length limit applied.
                if (GlobalVars.UseDMCforContentControl)
                {
                    contentTitle = dm.dtd + "* " + dm.DMC;
                }

                preTag.AddTagAtSelection(currentDocument, "Content", contentTitle, dm.DMC);
                this.Close();
            }

            else if (radioButtonDescriptive.Checked == true)
            {
                dm.dtd = "D";

                string contentTitle = dm.dtd + "* " + dm.techName + " * " + dm.infoName;

                int techNameLength = dm.techName.Length;
                int titleLength = contentTitle.Length;

                // Same trimming as the Procedural branch: over 55 characters keeps the first 50,
                // then the whole title is capped at 64.
                if (techNameLength > 55)
                {
                    dm.techName = dm.techName.Remove(50);
                    contentTitle = dm.dtd + "* " + dm.techName + " * " + dm.infoName;
                    titleLength = contentTitle.Length;
                }

                if (titleLength > 64)
                {
                    contentTitle = contentTitle.Remove(64);
                }

                if (GlobalVars.UseDMCforContentControl)
                {
                    contentTitle = dm.dtd + "* " + dm.DMC;
                }

                preTag.AddTagAtSelection(currentDocument, "Content", contentTitle, dm.DMC);
                this.Close();
            }

            else
            {
                // Reached only if neither type is checked by the time tagging runs.
                MessageBox.Show("Please select a DM type", "Solrazo S1000D");
            }
        }
    }
}
