using System.IO;
using Microsoft.Office.Interop.Word;

namespace S1000Dconverter
{
    partial class DMfileOperations
    {
        /// <summary>
        /// Closes the "_tmp" working copy (GlobalVars.tempFileName) without saving, reopens and
        /// activates the original document (GlobalVars.wordDocfullFileName) and deletes the
        /// working copy. The copy is closed only while it is the active document, so a second
        /// call in the same run leaves the restored original open.
        /// </summary>
        public void RestoreOriginalWordDocAndRemoveTmp()
        {
            if (string.IsNullOrEmpty(GlobalVars.tempFileName))
            {
                return;
            }

            Document tmpDoc = Globals.ThisAddIn.Application.ActiveDocument;
            if (tmpDoc != null && tmpDoc.FullName == GlobalVars.tempFileName)
            {
                tmpDoc.Close();
            }

            Document originalDoc = Globals.ThisAddIn.Application.Documents.Open(GlobalVars.wordDocfullFileName);
            originalDoc.Activate();
            this.currentDocument = originalDoc;

            if (File.Exists(GlobalVars.tempFileName))
            {
                File.SetAttributes(GlobalVars.tempFileName, FileAttributes.Normal);
                File.Delete(GlobalVars.tempFileName);
            }
        }
    }
}
