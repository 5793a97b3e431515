using System;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace S1000Dconverter
{
    /// <summary>
    /// Lists the "RefMarker" controls of the active document by their "Ref_N" text and inserts a
    /// reference to the chosen one at the selection. The converter reads the reference back from
    /// the control's placeholder text: "StepRef" gives a step xref, "ParaRef" a para xref.
    /// </summary>
    public partial class InternalParaRefs : Form
    {
        private Word.Document currentDocument;
        private ContentControlTagging preTag = new ContentControlTagging();
        private string refTitle;

        public InternalParaRefs()
        {
            InitializeComponent();
            currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
            // Procedural DMs refer to steps; descriptive and legacy documents to paragraphs.
            refTitle = (GlobalVars.mode == "newProc") ? "StepRef" : "ParaRef";

            foreach (Word.ContentControl cc in currentDocument.ContentControls)
            {
                if (cc.Title == "RefMarker" && cc.PlaceholderText != null)
                {
                    listBoxRefMarkers.Items.Add(cc.PlaceholderText.Value);
                }
            }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            if (listBoxRefMarkers.SelectedItem == null)
            {
                MessageBox.Show("Please choose a Ref. Marker.");
                return;
            }
            string refMarker = listBoxRefMarkers.SelectedItem.ToString();
            // Placeholder "Ref_N" as the marker shows it; the tag is the bare number, as on the marker.
            preTag.AddTagAtRange(currentDocument, refMarker, refTitle, refMarker.Replace("Ref_", ""),
                Globals.ThisAddIn.Application.Selection.Range);
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void listBoxRefMarkers_DoubleClick(object sender, EventArgs e)
        {
            ButtonOK_Click(sender, e);
        }
    }
}
