// Stand-in for the VSTO runtime's Microsoft.Office.Tools.Word, written for this project: the factory
// (ribbon factory, one VSTO wrapper per Word document) and AddRichTextContentControl, which wraps the
// document's selection in a rich text content control (see Microsoft.Office.Interop.Word.ContentControl).
using System;
using System.Collections.Generic;
using WordI = Microsoft.Office.Interop.Word;

namespace Microsoft.Office.Tools.Word
{
    public class ApplicationFactory
    {
        public Microsoft.Office.Tools.Ribbon.RibbonFactory GetRibbonFactory() { return new Microsoft.Office.Tools.Ribbon.RibbonFactory(); }

        /// <summary>The VSTO wrapper of a Word document (the same object for the same document).</summary>
        public Document GetVstoObject(WordI.Document document)
        {
            if (document == null) throw new ArgumentNullException("document");
            var d = document.VstoObject as Document;
            if (d == null) { d = new Document(document); document.VstoObject = d; }
            return d;
        }
    }

    public class Document
    {
        readonly ControlCollection controls;
        internal Document(WordI.Document doc) { controls = new ControlCollection(doc); }
        public ControlCollection Controls { get { return controls; } }
    }

    public class ControlCollection
    {
        readonly WordI.Document doc;
        readonly HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        internal ControlCollection(WordI.Document doc) { this.doc = doc; }

        /// <summary>Wraps the document's selection in a new rich text control; a used name throws.</summary>
        public RichTextContentControl AddRichTextContentControl(string name)
        {
            if (string.IsNullOrEmpty(name)) throw new ArgumentException("A control needs a name.");
            if (names.Contains(name)) throw new ArgumentException("A control with the name " + name + " already exists.");
            var cc = WordI.ContentControl.WrapSelection(doc);
            names.Add(name);
            return new RichTextContentControl(cc);
        }
    }

    public class RichTextContentControl
    {
        readonly WordI.ContentControl cc;
        internal RichTextContentControl(WordI.ContentControl cc) { this.cc = cc; }

        public string PlaceholderText { set { cc.SetPlaceholderText(value); } }

        public string Title { set { cc.Title = value; } }

        public string Tag { set { cc.Tag = value; } }
    }
}
