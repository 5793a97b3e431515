using System;
using System.Windows.Forms;
using System.Xml.Linq;

namespace S1000Dconverter
{
    /// <summary>
    /// Lists the schema validation records of the last build, one row per &lt;dm&gt; element of
    /// the file at GlobalVars.pathToValidationFile.
    /// </summary>
    public partial class FormValidationResults : Form
    {
        public FormValidationResults()
        {
            InitializeComponent();
            try
            {
                XDocument results = XDocument.Load(GlobalVars.pathToValidationFile);
                foreach (XElement dm in results.Descendants("dm"))
                {
                    dataGridViewResults.Rows.Add((string)dm.Element("dmc"), (string)dm.Element("title"),
                        (string)dm.Element("passFail"), (string)dm.Element("message"));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not read the validation results file. \r\n" + ex.Message);
            }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
