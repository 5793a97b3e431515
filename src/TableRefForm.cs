using System;
using System.Windows.Forms;

namespace S1000Dconverter
{
    public partial class TableRefForm : Form
    {
        public TableRefForm()
        {
            InitializeComponent();
            TextBoxTableNo.Text = "";
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // GlobalVars.TableNo stays null, so the caller inserts nothing.
            Close();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // The caller pads the number to four digits with Int32.Parse, so only a whole number
            // is accepted.
            int tableNumber;
            if (!Int32.TryParse(TextBoxTableNo.Text.Trim(), out tableNumber))
            {
                MessageBox.Show("Please enter a Table number.");
            }
            else
            {
                GlobalVars.TableNo = TextBoxTableNo.Text.Trim();
                Close();
            }
        }
    }
}
