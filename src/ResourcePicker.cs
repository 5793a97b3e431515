/*
 * Builds a picker form that lists support equipment, supplies and spares read from fixed tables of
 * the active Word document, and inserts a reference tag for the chosen item. The constructor sets
 * the number formats first, then reads the three tables in turn, and each read adds non-empty rows
 * to one shared DataTable shown in the grid. Each row gets an ID made of a type prefix and a
 * zero-padded running count. Double-clicking a row, or pressing Select, passes that row's type,
 * ID, name and part number to the tagging helper, which inserts a tag at the current selection.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;

namespace S1000Dconverter
{
    public partial class ResourcePicker : Form
    {
        private DataTable tableResources; // table holding SE, spares and supplies
        private int sepEquipNumber;   // number of SE
        private int sparesNumber;     // number of spare parts
        private int suppliesNumber;   // number of supplies
        private string SEnumberFormat;   // SE number format
        private string spareNumberFormat;  // spare parts number format
        private string supplyNumberFormat; // supply number format
        /// <summary>
        /// Captured once, in the constructor; every tag goes into this document even if another
        /// document becomes active while the form is open.
        /// </summary>
        private Word.Document currentDocument;
        private ContentControlTagging preTag; // content control class instance

        public ResourcePicker()
        {
            // Tables are read from the document captured here, so a document must be active when
            // the form is created.
            currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
            preTag = new ContentControlTagging();
            // InitializeComponent must run before the tables are read, because adding rows binds
            // the grid, which does not exist until this call.
            InitializeComponent();            
            // Formats must be set before reading, since each row's ID is formatted with them as it
            // is added.
            GetLeadingZeroStringLengths();
            // Word tables are 1-based, so these are the third, fourth and fifth tables; the grid
            // lists SE first, then supplies, then spares.
            ReadSupportEquipment(currentDocument.Tables[3]); // read SE
            ReadSupplies(currentDocument.Tables[4]);         // read supplies
            ReadSpares(currentDocument.Tables[5]);           // read spares          
        }

        /*------------------------------------------*/
        // read SE
        /*------------------------------------------*/
        private void ReadSupportEquipment(Word.Table resourceTable)
        {
                  ReadResourcesTablesFromWord(resourceTable, "SE");
        }

        /*------------------------------------------*/
        // read supplies
        /*------------------------------------------*/
        private void ReadSupplies(Word.Table resourceTable)
        {
            ReadResourcesTablesFromWord(resourceTable, "supplies");
        }

        /*------------------------------------------*/
        // read spares
        /*------------------------------------------*/
        private void ReadSpares(Word.Table resourceTable)
        {
            ReadResourcesTablesFromWord(resourceTable, "spares");            
        }

        /*--------------------------------------------------*/
        // read resources tables & add them to the data grid
        /*--------------------------------------------------*/
        private void ReadResourcesTablesFromWord(Word.Table resourceTable, string tableName)
        {
            {
                // All three counters are reset on every call, so each table numbers its items from
                // 1 independently of the others.
                sepEquipNumber = 0;
                sparesNumber = 0;
                suppliesNumber = 0;

                int myVirtualTableRowCounter;  // not the actual table row number
                int myVirtualTableCellCounter; // same as above but for the cell   
                string name = string.Empty;  // element name from the table
                string partNumber = string.Empty;  // part number from the table
                string refDes = string.Empty;  // reference designation from the table

                myVirtualTableRowCounter = 0;
                myVirtualTableCellCounter = 0;

                foreach (Row row in resourceTable.Rows)
                {
                    myVirtualTableRowCounter = myVirtualTableRowCounter + 1;
                    myVirtualTableCellCounter = 0;

                    // Only the row counter is checked, so the first row of every table is skipped
                    // whatever it holds.
                    if (myVirtualTableRowCounter != 1) // 1st row is the headers
                    {
                        foreach (Microsoft.Office.Interop.Word.Cell cell in row.Cells)
                        {
                            myVirtualTableCellCounter = myVirtualTableCellCounter + 1;

                            // Cells are matched by position within the row, so column 2 and any
                            // column past 4 are ignored.
                            switch (myVirtualTableCellCounter)
                            {
                                case 1: // name
                                    name = cell.Range.Text;
                                    // Word ends a cell's range text with a paragraph mark and an
                                    // end-of-cell mark ('\r' then '\a'); trimming them leaves just
                                    // the typed text.
                                    name = name.TrimEnd('\r', '\a');
                                    break;
                                case 3: // part number
                                    partNumber = cell.Range.Text;
                                    partNumber = partNumber.TrimEnd('\r', '\a');
                                    break;
                                case 4: // reference designation
                                    refDes = cell.Range.Text;
                                    refDes = refDes.TrimEnd('\r', '\a');
                                    break;
                                default: // for any additional columns  (if any)                             
                                    break;
                            }
                        }
                        // if an empty line is read, then do nothing, else add
                        if (!(name == string.Empty && partNumber == string.Empty && refDes == string.Empty))
                        {
                            if (tableName == "SE")
                            {
                                // The counter is incremented before the row is added, so the first
                                // item gets number 1; for example, the third SE item with format
                                // "000" gets the ID prefix followed by "003".
                                sepEquipNumber++;
                                AddResourceItemsToDataGrid(name, partNumber, "Tool");
                            }
                            else if (tableName == "spares")
                            {
                                sparesNumber++;
                                AddResourceItemsToDataGrid(name, partNumber,"Spare");
                            }
                            else if (tableName == "supplies")
                            {
                                suppliesNumber++;
                                AddResourceItemsToDataGrid(name, partNumber, "Supply");
                            }
                        }
                    }
                }
            }
        }

        //------------------------------------------
        // Add SE, spares parts and supplies to the data grid
        //------------------------------------------
        private void AddResourceItemsToDataGrid(string name, string PN, string type)
        {

            try
            {
                if (tableResources == null)
                {
                    // The table is created on the first call only, so the three reads all add to
                    // one table with the columns Name, Part No., Type and ID.
                    tableResources = new DataTable();
                    tableResources.Columns.Add("Name", typeof(string));
                    tableResources.Columns.Add("Part No.", typeof(string));
                    tableResources.Columns.Add("Type", typeof(string));
                    tableResources.Columns.Add("ID", typeof(string));                  

                    // Any type other than "Tool", "Spare" or "Supply" adds no row.
                    if (type == "Tool")
                    {
                        tableResources.Rows.Add(name, PN, type, GlobalVars.supEquipAttributeName + sepEquipNumber.ToString(SEnumberFormat));   
                    }
                    else if (type == "Spare")
                    {               
                        tableResources.Rows.Add(name, PN, type, GlobalVars.spareAttributeName + sparesNumber.ToString(spareNumberFormat));
                    }
                    else if (type == "Supply")
                    {
                        tableResources.Rows.Add(name, PN, type, GlobalVars.supplyAttributeName + suppliesNumber.ToString(supplyNumberFormat));
                    }
                }
                else
                {
                    if (type == "Tool")
                    {
                        tableResources.Rows.Add(name, PN, type, GlobalVars.supEquipAttributeName + sepEquipNumber.ToString(SEnumberFormat));
                    }
                    else if (type == "Spare")
                    { 
                        tableResources.Rows.Add(name, PN, type, GlobalVars.spareAttributeName + sparesNumber.ToString(spareNumberFormat));
                    }
                    else if (type == "Supply")
                    {
                        tableResources.Rows.Add(name, PN, type, GlobalVars.supplyAttributeName + suppliesNumber.ToString(supplyNumberFormat));
                    }
                }

                // view the data grid
                dataGridViewResourcesSE.DataSource = tableResources;
                // Rebinding and resetting these settings on every added row keeps the grid in
                // single full-row selection with no row selected.
                dataGridViewResourcesSE.SelectionMode =
                    DataGridViewSelectionMode.FullRowSelect;
                dataGridViewResourcesSE.MultiSelect = false;
                dataGridViewResourcesSE.AutoSizeColumnsMode =
                    DataGridViewAutoSizeColumnsMode.Fill;
                dataGridViewResourcesSE.ClearSelection();
            }
            catch
            {
                // Any exception while adding or binding shows this message for that one item;
                // reading goes on with the next row.
                MessageBox.Show("Could not populate the resources list");
            }
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            SelectItem(e);
            // The form closes after Select even when no row is selected, in which case nothing is
            // inserted.
            this.Close();
        }       

        // select an item by double clicking on it
        private void ItemDoubleClick(object sender, DataGridViewCellEventArgs e)
        {            
            // A negative row index means the column header was double-clicked, which carries no
            // item.
            if (e.RowIndex < 0)
            {
                return;
            }

            string type = dataGridViewResourcesSE.Rows[e.RowIndex].Cells["Type"].Value.ToString();
            string id = dataGridViewResourcesSE.Rows[e.RowIndex].Cells["ID"].Value.ToString();
            string name = dataGridViewResourcesSE.Rows[e.RowIndex].Cells["Name"].Value.ToString();
            string PN = dataGridViewResourcesSE.Rows[e.RowIndex].Cells["Part No."].Value.ToString();

            // Double-clicking inserts a tag but leaves the form open, so several items can be
            // tagged in a row.
            AddReferenceTagContetnControl(type, id, name, PN);
        }

        // select an item
        private void SelectItem(EventArgs e)
        {
            // MultiSelect is turned off when rows are added, so at most one row is selected and
            // index 0 is that row.
            if (dataGridViewResourcesSE.SelectedRows.Count == 0)
            {
                return;
            }

            string type = dataGridViewResourcesSE.SelectedRows[0].Cells["Type"].Value.ToString();
            string id = dataGridViewResourcesSE.SelectedRows[0].Cells["ID"].Value.ToString();
            string name = dataGridViewResourcesSE.SelectedRows[0].Cells["Name"].Value.ToString();
            string PN = dataGridViewResourcesSE.SelectedRows[0].Cells["Part No."].Value.ToString();

            AddReferenceTagContetnControl(type, id, name, PN);
        }
     
        // add a tag for the items
        private void AddReferenceTagContetnControl(string type, string id, string name, string pn)
        {
            // create full citation
            if (pn != string.Empty)
            {
                // The visible text puts the part number in brackets after the name, for example
                // "Wrench (ABC-12)"; the ID and type are passed along with it.
                preTag.AddTagAtSelection(currentDocument, name + " (" + pn + ")", id, type);
            }           
            else
            {
                // Without a part number the name alone is inserted, so no empty brackets appear.
                preTag.AddTagAtSelection(currentDocument, name, id, type);
            }  
        }         
       
        // create and save strings of zeros with length based on the reference designation number format
        private void GetLeadingZeroStringLengths()
        {
            // Only the length of each configured format string is used; a length of 3 yields
            // "000", so the count 7 is written as "007".
            SEnumberFormat = ConvertStringLengthToZeros(GlobalVars.supequipNumberFormat.Length.ToString());
            supplyNumberFormat = ConvertStringLengthToZeros(GlobalVars.supplyNumberFormat.Length.ToString());
            spareNumberFormat = ConvertStringLengthToZeros(GlobalVars.spareNumberFormat.Length.ToString());
        }

        // convert a number to a zero string used for number format
        private string ConvertStringLengthToZeros(string stringLength)
        {
            string returnString = string.Empty;
            // Lengths 1 to 6 map to that many zeros; any other length, for example 7 or 0, returns
            // an empty string.
            switch (stringLength)
            {
                case "1":
                    returnString = "0";
                    break;
                case "2":
                    returnString = "00";
                    break;
                case "3":
                    returnString = "000";
                    break;
                case "4":
                    returnString = "0000";
                    break;
                case "5":
                    returnString = "00000";
                    break;
                case "6":
                    returnString = "000000";
                    break;
                default: // just leave it empty
                    break;
            }
            return returnString;
        }

    }    
}
