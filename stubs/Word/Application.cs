// Stand-in for Word (Microsoft.Office.Interop.Word), written for this project: the application, its
// open documents and the Organizer. Documents are real .docx/.dotm/.dotx packages read through
// DocumentFormat.OpenXml and kept in memory until Save or SaveAs2.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        internal readonly List<Document> Open = new List<Document>();
        internal Document Active;
        internal int Counter;
        readonly Documents documents;

        public Application() { documents = new Documents(this); }

        /// <summary>The document last added, opened or activated; throws when none is open.</summary>
        public Document ActiveDocument
        {
            get
            {
                if (Active == null) throw new COMException("This command is not available because no document is open.");
                return Active;
            }
        }

        public Documents Documents { get { return documents; } }

        public Selection Selection { get { return ActiveDocument.ActiveWindow.Selection; } }

        /// <summary>Copies the style Name (with its numbering) from the file Source into the open document Destination.</summary>
        public void OrganizerCopy(string Source, string Destination, string Name, WdOrganizerObject Object)
        {
            // Only style copying is done here: the Object argument is ignored and Destination must
            // be an open document, whereas Word copies whatever kind of item Object names and also
            // works on files that are not open.
            var dest = Find(Destination);
            if (dest == null) throw new COMException("The document " + Destination + " is not open.");
            using (var src = Document.ReadPackage(Source))
            {
                var st = src.MainDocumentPart.StyleDefinitionsPart == null ? null : src.MainDocumentPart.StyleDefinitionsPart.Styles;
                var style = st == null ? null : st.Elements<DocumentFormat.OpenXml.Wordprocessing.Style>().FirstOrDefault(s => Style.UiName(s) == Name)
                    ?? st.Elements<DocumentFormat.OpenXml.Wordprocessing.Style>().FirstOrDefault(s => string.Equals(Style.RawName(s), Name, StringComparison.OrdinalIgnoreCase));
                if (style == null) throw new COMException("The style " + Name + " does not exist in " + Source + ".");
                dest.CopyStyles(src, new[] { style });
            }
        }

        internal static string Norm(string path)
        {
            if (Path.DirectorySeparatorChar == '/') path = path.Replace('\\', '/');
            return Path.GetFullPath(path);
        }

        internal Document Find(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            string n;
            try { n = Norm(path); } catch { n = path; }
            return Open.FirstOrDefault(d => string.Equals(d.FullName, n, StringComparison.OrdinalIgnoreCase) || d.FullName == path);
        }
    }

    public class Documents
    {
        readonly Application app;
        internal Documents(Application app) { this.app = app; }

        /// <summary>A new blank document (the host's "new document").</summary>
        public Document Add()
        {
            return Adopt(new Document(app, null, null, false));
        }

        /// <summary>A new unsaved document holding the template's content, styles, numbering and glossary.</summary>
        public Document Add(ref object Template, object NewTemplate, object DocumentType, object Visible)
        {
            // NewTemplate, DocumentType and Visible are ignored here; in Word, NewTemplate set to
            // true opens the result as a template.
            if (Template == null || Template is System.Reflection.Missing) return Add();
            string path = Application.Norm(Template.ToString());
            var doc = new Document(app, File.ReadAllBytes(path), null, false);
            doc.AttachedTemplate = path;
            return Adopt(doc);
        }

        public Document Open(string FileName) { return Open((object)FileName, null, null); }

        public Document Open(object FileName, object ConfirmConversions, object ReadOnly)
        {
            string path = Application.Norm(FileName.ToString());
            var doc = app.Find(path);
            if (doc != null) { doc.Activate(); return doc; }
            if (!File.Exists(path)) throw new COMException("Sorry, we couldn't find your file. (" + path + ")");
            // Only ReadOnly is read. ConfirmConversions, and the passwords, Format, Encoding,
            // Visible, Revert and the other arguments of the long overload, have no effect here,
            // unlike in Word.
            bool ro = ReadOnly is bool && (bool)ReadOnly;
            return Adopt(new Document(app, File.ReadAllBytes(path), path, ro));
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            return Open(FileName, ConfirmConversions, ReadOnly);
        }

        Document Adopt(Document doc)
        {
            app.Open.Add(doc);
            app.Active = doc;
            return doc;
        }
    }

    public class Window
    {
        readonly Selection selection;
        internal Window(Document doc) { selection = new Selection(doc); }
        public Selection Selection { get { return selection; } }
    }
}
