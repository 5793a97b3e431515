using System;
using System.Drawing;
using System.Windows.Forms;

namespace S1000Dconverter
{
    /// <summary>
    /// Shows the messages of the validation and build passes. One window is kept in
    /// GlobalVars.valWindow and shown again by later runs, so closing it only hides it.
    /// </summary>
    public partial class ValidationWindow : Form
    {
        public ValidationWindow()
        {
            InitializeComponent();
        }

        public void writeToWindow(string message)
        {
            writeToWindow(message, string.Empty);
        }

        /// <summary>
        /// Appends the message as a new line. Status "pass" shows it in green and "fail" in red;
        /// any other status keeps the normal text colour.
        /// </summary>
        public void writeToWindow(string message, string status)
        {
            int start = richTextBoxMessages.TextLength;
            richTextBoxMessages.AppendText(message + Environment.NewLine);
            if (status == "pass" || status == "fail")
            {
                richTextBoxMessages.Select(start, message.Length);
                richTextBoxMessages.SelectionColor = (status == "pass") ? Color.Green : Color.Red;
            }
            richTextBoxMessages.Select(richTextBoxMessages.TextLength, 0);
            richTextBoxMessages.ScrollToCaret();
        }

        private void ValidationWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
