/*
 * Shows a dialog that lists entries read from a CIR data module XML file and inserts the rows the
 * user selects into the Word document that was active when the dialog opened. The constructor
 * stores the type string and builds the controls, then ReadCirDm picks a reader by type. Each
 * reader loads the file named by a GlobalVars path, pulls fields from each matching spec element,
 * and appends them through a builder to one DataTable bound to the grid. Insert reads each
 * selected row by column index and sends it to AddItem or AddItemWarningCaution, then closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace S1000Dconverter
{
    public partial class CIRpicker : Form
    {
        /// <summary>
        /// Created on the first builder call, so the reader that runs sets its columns. It stays
        /// null if no rows are added, for example when the path is empty, the file is missing or no
        /// spec elements match.
        /// </summary>
        DataTable CirTable { get; set; }
        /// <summary>
        /// Holds the type passed to the constructor. It decides how buttonInsert_Click reads grid
        /// columns, which Word table AddItem fills, and which style AddItemWarningCaution applies.
        /// </summary>
        string tpe;
        Document currentDocument;
        public CIRpicker(string type)
        {
            // Captured once, so every insert goes into this document even if another document
            // becomes active while the dialog is open.
            currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
            tpe = type;
            InitializeComponent();
            // Must follow InitializeComponent because the builders bind dataGridViewCIRlist, which
            // is null until then.
            ReadCirDm(type);
        }
        void ReadCirDm(string type)
        {
            // Matching is exact and case-sensitive. Any other string leaves the grid empty and
            // keeps the designer title "CIRpicker".
            switch(type)
            {
                case "Tool":
                    this.Text = "CIR Picker - Tools";
                    ReadToolCIR();
                    break;
                case "Spare":
                    this.Text = "CIR Picker - Spares";
                    ReadSpareCIR();
                    break;
                case "Supply":
                    this.Text = "CIR Picker - Supplies";
                    ReadSupplyCIR();
                    break;
                case "Warning":
                    this.Text = "CIR Picker - Warnings";
                    ReadWarningCIR();
                    break;
                case "Caution":
                    this.Text = "CIR Picker - Cautions";
                    ReadCautionCIR();
                    break;
            }
        }
        void ReadToolCIR()
        {
            // Only an empty path shows this message. A set path whose file is missing, or a null
            // path, fails File.Exists and leaves the grid empty without any message.
            if (GlobalVars.pathToCIR_tools == String.Empty)
            {
                MessageBox.Show("No Common Information Repositiory (CIR) configured.\r\nAdd the path to your CIR DM in the Settings dialog.", "No CIR Configured!");
                return;
            }
            if (System.IO.File.Exists(GlobalVars.pathToCIR_tools))
            {
                try
                {
                    // The catch-all also covers errors thrown from BuildList. Rows added before a
                    // failure stay in the grid.
                    System.Xml.Linq.XElement xelement = System.Xml.Linq.XElement.Load(GlobalVars.pathToCIR_tools);
                    // String names convert to XNames with no namespace, so spec elements in an XML
                    // namespace are not matched.
                    IEnumerable<System.Xml.Linq.XElement> parts = xelement.Descendants("toolSpec").ToList();
                    foreach (System.Xml.Linq.XElement element in parts)
                    {
                        // The null-conditional chain turns a missing child element or attribute
                        // into a null column value instead of an exception, so the entry is still
                        // listed.
                        string name = element.Descendants("descrForPart")?.FirstOrDefault()?.Value;
                        // The part number and manufacturer code come from two attributes on the
                        // same first toolIdent element.
                        string partNumber = element.Descendants("toolIdent")?.FirstOrDefault()?.Attribute("toolNumber")?.Value;
                        string manufacturer = element.Descendants("toolIdent")?.FirstOrDefault()?.Attribute("manufacturerCodeValue")?.Value;
                        BuildList(name, partNumber, manufacturer);
                    }
                }
                catch
                {
                    MessageBox.Show("Could not read from CIR Data Module");
                }
            }
        }
        void ReadSpareCIR()
        {
            if (GlobalVars.pathToCIR_spares == String.Empty)
            {
                MessageBox.Show("No Common Information Repositiory (CIR) configured.\r\nAdd the path to your CIR DM in the Settings dialog.", "No CIR Configured!");
                return;
            }
            if (System.IO.File.Exists(GlobalVars.pathToCIR_spares))
            {
                try
                {
                    System.Xml.Linq.XElement xelement = System.Xml.Linq.XElement.Load(GlobalVars.pathToCIR_spares);
                    IEnumerable<System.Xml.Linq.XElement> parts = xelement.Descendants("partSpec").ToList();
                    foreach (System.Xml.Linq.XElement element in parts)
                    {
                        string name = element.Descendants("descrForPart")?.FirstOrDefault()?.Value;
                        // Spares take the part number from the partNumberValue attribute, whereas
                        // tools use toolNumber.
                        string partNumber = element.Descendants("partIdent")?.FirstOrDefault()?.Attribute("partNumberValue")?.Value;
                        string manufacturer = element.Descendants("partIdent")?.FirstOrDefault()?.Attribute("manufacturerCodeValue")?.Value;
                        BuildList(name, partNumber, manufacturer);
                    }
                }
                catch
                {
                    MessageBox.Show("Could not read from CIR Data Module");
                }
            }
        }
        void ReadSupplyCIR()
        {
            if (GlobalVars.pathToCIR_supplies == String.Empty)
            {
                MessageBox.Show("No Common Information Repositiory (CIR) configured.\r\nAdd the path to your CIR DM in the Settings dialog.", "No CIR Configured!");
                return;
            }
            if (System.IO.File.Exists(GlobalVars.pathToCIR_supplies))
            {
                try
                {
                    System.Xml.Linq.XElement xelement = System.Xml.Linq.XElement.Load(GlobalVars.pathToCIR_supplies);
                    IEnumerable<System.Xml.Linq.XElement> parts = xelement.Descendants("supplySpec").ToList();
                    foreach (System.Xml.Linq.XElement element in parts)
                    {
                        // Supplies differ from tools and spares: the name comes from a name
                        // element, and the manufacturer code comes from enterpriseRef instead of
                        // the ident element that gives the number.
                        string name = element.Descendants("name")?.FirstOrDefault()?.Value;
                        string partNumber = element.Descendants("supplyIdent")?.FirstOrDefault()?.Attribute("supplyNumber")?.Value;
                        string manufacturer = element.Descendants("enterpriseRef")?.FirstOrDefault()?.Attribute("manufacturerCodeValue")?.Value;
                        BuildList(name, partNumber, manufacturer);
                    }
                }
                catch
                {
                    MessageBox.Show("Could not read from CIR Data Module");
                }
            }
        }
        void ReadWarningCIR()
        {
            if (GlobalVars.pathToCIR_warnings == String.Empty)
            {
                MessageBox.Show("No Common Information Repositiory (CIR) configured.\r\nAdd the path to your CIR DM in the Settings dialog.", "No CIR Configured!");
                return;
            }
            if (System.IO.File.Exists(GlobalVars.pathToCIR_warnings))
            {
                try
                {
                    System.Xml.Linq.XElement xelement = System.Xml.Linq.XElement.Load(GlobalVars.pathToCIR_warnings);
                    IEnumerable<System.Xml.Linq.XElement> parts = xelement.Descendants("warningSpec").ToList();
                    foreach (System.Xml.Linq.XElement element in parts)
                    {
                        // There is no null-conditional after FirstOrDefault here. A warningSpec
                        // without warningIdent or warningAndCautionPara throws, the catch shows
                        // the read-failure message, and later specs are not listed.
                        string id = element.Descendants("warningIdent").FirstOrDefault().Attribute("warningIdentNumber")?.Value;
                        // Value joins the text of every descendant node, so inline markup inside
                        // the paragraph is flattened into plain text.
                        string txt = element.Descendants("warningAndCautionPara").FirstOrDefault().Value;
                        BuildListWarningCaution(id, txt);
                    }
                }
                catch
                {
                    MessageBox.Show("Could not read from CIR Data Module");
                }
            }
        }
        void ReadCautionCIR()
        {
            if (GlobalVars.pathToCIR_cautions == String.Empty)
            {
                MessageBox.Show("No Common Information Repositiory (CIR) configured.\r\nAdd the path to your CIR DM in the Settings dialog.", "No CIR Configured!");
                return;
            }
            if (System.IO.File.Exists(GlobalVars.pathToCIR_cautions))
            {
                try
                {
                    System.Xml.Linq.XElement xelement = System.Xml.Linq.XElement.Load(GlobalVars.pathToCIR_cautions);
                    IEnumerable<System.Xml.Linq.XElement> parts = xelement.Descendants("cautionSpec").ToList();
                    foreach (System.Xml.Linq.XElement element in parts)
                    {
                        // Mirrors the warning reader with cautionIdent and cautionIdentNumber, and
                        // it fails in the same way when a child is missing.
                        string id = element.Descendants("cautionIdent").FirstOrDefault().Attribute("cautionIdentNumber")?.Value;
                        string txt = element.Descendants("warningAndCautionPara").FirstOrDefault().Value;
                        BuildListWarningCaution(id, txt);
                    }
                }
                catch
                {
                    MessageBox.Show("Could not read from CIR Data Module");
                }
            }
        }
        /// <summary>
        /// Called once per entry. It rebinds the grid and resets the display options on each call.
        /// ClearSelection runs last so that no row starts out selected and Insert acts only on rows
        /// the user picks.
        /// </summary>
        void BuildList(string name, string pn, string cage)
        {
            if (CirTable == null)
            {
                CirTable = new DataTable();
                CirTable.Columns.Add("Name", typeof(string));
                CirTable.Columns.Add("Part No.", typeof(string));
                CirTable.Columns.Add("Manufacturer Code", typeof(string));
            }
            // Values are stored in column order name, part number, manufacturer. AddItem later
            // writes the manufacturer to Word cell 2 and the part number to cell 3.
            CirTable.Rows.Add(name, pn, cage);
            dataGridViewCIRlist.DataSource = CirTable;
            dataGridViewCIRlist.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewCIRlist.MultiSelect = true;
            dataGridViewCIRlist.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCIRlist.ClearSelection();
        }
        void BuildListWarningCaution(string id, string text)
        {
            if (CirTable == null)
            {
                CirTable = new DataTable();
                CirTable.Columns.Add("ID", typeof(string));
                CirTable.Columns.Add("Warning / Caution Text", typeof(string));
            }
            CirTable.Rows.Add(id, text);
            dataGridViewCIRlist.DataSource = CirTable;
            dataGridViewCIRlist.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewCIRlist.MultiSelect = true;
            // Columns[0] and Columns[1] exist only after binding auto-generates them from
            // CirTable. The ID column sizes to its displayed cells, and the text column fills the
            // remaining width.
            dataGridViewCIRlist.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCIRlist.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCIRlist.ClearSelection();
        }

        /// <summary>
        /// Handles each selected row separately and closes the dialog afterwards, even when no row
        /// is selected.
        /// </summary>
        private void buttonInsert_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewCIRlist.SelectedRows)
            {
                // Any type other than Warning or Caution is read as a three-column item row.
                if (tpe != "Warning" && tpe != "Caution")
                {
                    string n = string.Empty;
                    string p = string.Empty;
                    string c = string.Empty;
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.ColumnIndex == 0)
                        {
                            n = cell.Value.ToString();
                        }
                        else if (cell.ColumnIndex == 1)
                        {
                            p = cell.Value.ToString();
                        }
                        else if (cell.ColumnIndex == 2)
                        {
                            c = cell.Value.ToString();
                        }
                    }
                    // Called once per selected row, so each row ends up in its own Word table row.
                    AddItem(n, p, c);
                }
                else
                {
                    string i = string.Empty;
                    string w = string.Empty;
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.ColumnIndex == 0)
                        {
                            i = cell.Value.ToString();
                        }
                        else if (cell.ColumnIndex == 1)
                        {
                            w = cell.Value.ToString();
                        }
                    }
                    AddItemWarningCaution(i, w);
                }
            }
            Close();
        }
        /// <summary>
        /// tbd is a 1-based index into the document's Tables collection: 3 for tools, 5 for spares,
        /// 4 for supplies, and 3 for any other type.
        /// </summary>
        void AddItem(string name, string pn, string cage)
        {
            //Identify table containing item types
            int tbd = 3;
            if (tpe == "Tool")
            {
                tbd = 3;
            }
            else if (tpe == "Spare")
            {
                tbd = 5;
            }
            else if (tpe == "Supply")
            {
                tbd = 4;
            }
            try
            {
                // i starts at the last row. If that row's first cell has text once the end-of-cell
                // mark \a and \r are removed, a new row is added and i moves to it; otherwise the
                // empty last row is reused. Example: a table with 2 rows whose row 2 holds
                // "Wrench" gets row 3 written, and the next item sees Count 3 with text and writes
                // row 4.
                int i = currentDocument.Tables[tbd].Rows.Count;
                if (currentDocument.Tables[tbd].Cell(i, 1).Range.Text.Replace("\a", "").Replace("\r", "") != "")
                {
                    object range = currentDocument.Tables[tbd].Rows[i].Range;
                    // Wraps the filled last row in a repeating-section content control, then
                    // inserts a new item after it to create the next table row.
                    currentDocument.ContentControls.Add(Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlRepeatingSection, ref range).RepeatingSectionItems[1].InsertItemAfter();
                    i++;
                }
                // The Word column order is name, manufacturer code, part number, which differs
                // from the grid order.
                currentDocument.Tables[tbd].Rows[i].Cells[1].Range.Text = name;
                currentDocument.Tables[tbd].Rows[i].Cells[2].Range.Text = cage;
                currentDocument.Tables[tbd].Rows[i].Cells[3].Range.Text = pn;
            }
            catch
            {
                // Any Word error lands here, including a table index larger than the number of
                // tables in the document.
                MessageBox.Show("Could not add CIR item.\r\n\r\nMove the cursor to somewhere in the main procedure area of the document try again.", "Couldn't add CIR Item");
            }
        }
        void AddItemWarningCaution(string id, string text)
        {
            try
            {
                // The range is taken before the style is applied, and its text is replaced
                // afterwards. A collapsed selection therefore inserts at the cursor, and a
                // non-empty selection is overwritten.
                Microsoft.Office.Interop.Word.Range thisRange = currentDocument.ActiveWindow.Selection.Range;
                if (tpe == "Warning")
                {
                    // The named style must exist in the document; otherwise set_Style throws and
                    // the catch shows the message below.
                    object styleName = "S1000D WARNING";
                    currentDocument.ActiveWindow.Selection.Range.set_Style(ref styleName);
                }
                else if (tpe == "Caution")
                {
                    object styleName = "S1000D CAUTION";
                    currentDocument.ActiveWindow.Selection.Range.set_Style(ref styleName);
                }
                // Only the text is written into the range; the id argument is not used in this
                // method.
                thisRange.Text = text;
            }
            catch
            {
                MessageBox.Show("Could not add Warning or Caution at this location.");
            }
        }
    }
}
