// Stand-in for the VSTO runtime's Microsoft.Office.Tools.Word, written for this project. PHASE 1 SURFACE ONLY.
using System;

namespace Microsoft.Office.Tools.Word
{
    public class ApplicationFactory
    {
        public Microsoft.Office.Tools.Ribbon.RibbonFactory GetRibbonFactory() { return new Microsoft.Office.Tools.Ribbon.RibbonFactory(); }
        public Document GetVstoObject(Microsoft.Office.Interop.Word.Document document) { throw new NotImplementedException(); }
    }

    public class Document { public ControlCollection Controls { get { throw new NotImplementedException(); } } }

    public class ControlCollection { public RichTextContentControl AddRichTextContentControl(string name) { throw new NotImplementedException(); } }

    public class RichTextContentControl
    {
        public string PlaceholderText { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string Title { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string Tag { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }
}
