/*
 * Writes a project tag line at the very start of the active Word document, highlights it and wraps
 * it in a tagging content control. The constructor captures the active document and creates the
 * ContentControlTagging helper, and addMetaTextToStartOfDoc needs both.
 */
namespace S1000Dconverter
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Office.Tools.Word;
    using Microsoft.Win32;
    using MS_Word = Microsoft.Office.Interop.Word;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Word;

    using MetroFramework;


    class AddMetaDataToDoc
    {
        private Microsoft.Office.Interop.Word.Document currentDocument;
        ContentControlTagging addMeta;
        public void addMetaTextToStartOfDoc(string metaText, string projType,string projName)
        {
            Microsoft.Office.Interop.Word.Document MyDoc = Globals.ThisAddIn.Application.ActiveDocument;

            // Start and end both 0 give an empty range at the very start of the body. Setting its
            // Text inserts the line there, and the range grows to cover the inserted text.
            object missing = 0;
            object missing2 = 0;

            MS_Word.Range MyRange = MyDoc.Range(ref missing, ref missing2);

            MyRange.Text = projName + " - DO NOT DELETE this tag";
            MyRange.Font.Size = 10;
            MyRange.Font.Name = "Arial";
            MyRange.ParagraphFormat.Alignment = MS_Word.WdParagraphAlignment.wdAlignParagraphLeft;

            // Selecting the range makes it the application Selection, which the highlight on the
            // next line colours.
            MyRange.Select();
            Globals.ThisAddIn.Application.Selection.Range.HighlightColorIndex = MS_Word.WdColorIndex.wdTurquoise;

            // The document passed here is the one captured in the constructor, not MyDoc read at
            // the start of this call.
            addMeta.AddTagAtSelection(currentDocument, "", metaText, projType);

            Microsoft.Office.Interop.Word.Selection currentSelection = Globals.ThisAddIn.Application.Selection;
            // With both arguments Missing, Move uses Word's defaults of one character, which
            // collapses the selection.
            missing2 = System.Type.Missing;
            missing = System.Type.Missing;
            currentSelection.Move(ref missing2, ref missing);
            Object myStyle = "Normal Indent";
            MyRange.set_Style(ref myStyle);

        }

        public AddMetaDataToDoc()
        {
            currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
            addMeta = new ContentControlTagging();
        }
    }

}
