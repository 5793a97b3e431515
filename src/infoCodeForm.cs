/*
 * Shows the information codes from a settings XML file in a read-only grid and lets the user pick
 * one by double-clicking a row. The constructor loads the data. The pick is kept in two private
 * fields, which the caller reads through infoCode and infoName after the form closes. Both stay
 * null if the form closes without a pick.
 */
using MetroFramework;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using S1000Dconverter;

namespace S1000Dconverter
{
    public partial class infoCodeForm : Form
    {
        private string infCode;
        private string infName;
        public infoCodeForm()
        {
            InitializeComponent();
            getCodes();
        }
        private void getCodes()
        {
            // Reads Solrazo\Settings\Infocodes.xml under the user's Documents folder. A missing
            // file throws here, inside the constructor.
            string codes = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Solrazo", "Settings", "Infocodes.xml");
            using(var xmlReader = XmlReader.Create(codes, new XmlReaderSettings()))
            {
                DataSet data = new DataSet();
                data.ReadXml(xmlReader);
                // Only the DataSet table named "entry" is shown, and the double-click handler
                // takes its first two columns as code and name.
                dataGridViewInfoCodes.DataSource = data.Tables["entry"];
                xmlReader.Close();
            }
        }

        private void dataGridViewInfoCodes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the column header, which has no code to pick.
            if (e.RowIndex < 0)
                return;
            infCode = dataGridViewInfoCodes.Rows[e.RowIndex].Cells[0].Value.ToString();
            infName = dataGridViewInfoCodes.Rows[e.RowIndex].Cells[1].Value.ToString();
            Close();
        }

        // This is the access for CALLER
        public string infoCode
        {
            get { return infCode; }
        }

        public string infoName
        {
            get { return infName; }
        }
    }
}
