using Microsoft.Office.Interop.Word;

using Document = Microsoft.Office.Interop.Word.Document;

namespace S1000Dconverter
{
    partial class StyleMapper
    {
        /// <summary>
        /// Records the styles of the legacy Word template whose names start with "S1000D" in the
        /// S1000D styles file. The template is opened read-only and closed again, and the
        /// scanned document is made active again.
        /// </summary>
        private void GetS1000DStylesFromWordTemplate()
        {
            object oMissing = System.Reflection.Missing.Value;
            object templateLocation = GlobalVars.pathToLegacyTemplate;
            Document template = Globals.ThisAddIn.Application.Documents.Open(templateLocation, oMissing, true);

            foreach (Style templateStyle in template.Styles)
            {
                if (templateStyle.NameLocal.StartsWith("S1000D"))
                {
                    WriteS1000DStylesToLogIfUnique(templateStyle.NameLocal);
                }
            }

            template.Close();
            document.Activate();
        }
    }
}
