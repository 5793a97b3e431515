/*
 * Collects a figure number and an optional item number, and hands them back through GlobalVars
 * fields rather than return values. The constructor prefills the item box from the host
 * application's current selection. OK validates and writes the fields; Cancel closes without
 * writing anything.
 */
using S1000Dconverter;
using System;
using System.Windows.Forms;

namespace S1000Dconverter
{
    public partial class FigureRefForm : Form
    {
        public FigureRefForm()
        {

            InitializeComponent();
            TextBoxFigNo.Text = "";
            TextBoxFigItemNo.Text = "";
            string txt = Globals.ThisAddIn.Application.Selection.Text;
            // A selection that is empty, a lone tab or a lone paragraph mark is not used as an
            // item number.
            if (txt != "\t" && txt != "" && txt != "\r")
                TextBoxFigItemNo.Text = txt;
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Both blank: warn. Figure only: write FigNo and leave itemNo as it was. Item without
            // figure: warn. Both filled: write both. The form stays open after either warning.
            if (string.IsNullOrWhiteSpace(TextBoxFigItemNo.Text) && string.IsNullOrWhiteSpace(TextBoxFigNo.Text))
            {
                MessageBox.Show("Enter a figure number");
            }
            else if (string.IsNullOrWhiteSpace(TextBoxFigItemNo.Text))
            {
                GlobalVars.FigNo = TextBoxFigNo.Text;
                Close();
            }
            else if (string.IsNullOrWhiteSpace(TextBoxFigNo.Text))
            {
                MessageBox.Show("Please enter a Figure number.");
            }
            else
            {
                GlobalVars.FigNo = TextBoxFigNo.Text;
                GlobalVars.itemNo = TextBoxFigItemNo.Text;
                Close();
            }
        }
    }
}
