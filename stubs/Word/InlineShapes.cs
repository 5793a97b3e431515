// Stand-in for Word (Microsoft.Office.Interop.Word), written for this project: inline shapes of the
// text layer (wp:inline pictures/charts/SmartArt, unpositioned VML pictures, OLE objects) and the
// picture bytes behind them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    public class InlineShape
    {
        readonly Story st;
        readonly OpenXmlElement el;
        readonly Range at;
        internal InlineShape(Story st, OpenXmlElement el, int pos) { this.st = st; this.el = el; at = new Range(st, pos, pos + 1); }

        public Application Application { get { return st.Doc.App; } }

        public Range Range { get { return new Range(st, at.S, at.E); } }

        public WdInlineShapeType Type { get { return TypeOf(el) ?? WdInlineShapeType.wdInlineShapePicture; } }

        static OpenXmlElement Desc(OpenXmlElement e, string local) { return e.Descendants().FirstOrDefault(d => d.LocalName == local); }

        // The inline shape a run child stands for, or null (floating shapes and text boxes are not inline shapes).
        internal static WdInlineShapeType? TypeOf(OpenXmlElement c)
        {
            if (c is AlternateContent)
            {
                var choice = c.ChildElements.FirstOrDefault(x => x is AlternateContentChoice);
                var inner = choice == null ? null : choice.ChildElements.FirstOrDefault(x => x is W.Drawing || x is W.Picture || x is W.EmbeddedObject);
                return inner == null ? null : TypeOf(inner);
            }
            if (c is W.Drawing)
            {
                var inline = c.ChildElements.FirstOrDefault(x => x.LocalName == "inline");
                var gd = inline == null ? null : Desc(inline, "graphicData");
                var uri = Story.Attr(gd, "uri");
                if (uri == "http://schemas.openxmlformats.org/drawingml/2006/picture")
                {
                    var blip = Desc(gd, "blip");
                    return blip != null && Story.Attr(blip, "embed") == null && Story.Attr(blip, "link") != null ? WdInlineShapeType.wdInlineShapeLinkedPicture : WdInlineShapeType.wdInlineShapePicture;
                }
                if (uri == "http://schemas.openxmlformats.org/drawingml/2006/chart") return WdInlineShapeType.wdInlineShapeChart;
                if (uri == "http://schemas.openxmlformats.org/drawingml/2006/diagram") return WdInlineShapeType.wdInlineShapeSmartArt;
                return null;
            }
            if (c is W.EmbeddedObject)
            {
                var ole = Desc(c, "OLEObject");
                if (ole == null) return null;
                return Story.Attr(ole, "Type") == "Link" ? WdInlineShapeType.wdInlineShapeLinkedOLEObject : WdInlineShapeType.wdInlineShapeEmbeddedOLEObject;
            }
            if (c is W.Picture)
            {
                if (Desc(c, "imagedata") == null) return null;
                if (c.Descendants().Any(d => (Story.Attr(d, "style") ?? "").Replace(" ", "").Contains("position:absolute"))) return null;
                return WdInlineShapeType.wdInlineShapePicture;
            }
            return null;
        }

        // The picture of a shape (for OLE objects their preview image) as a Bitmap, or null.
        internal static System.Drawing.Image ImageOf(Story st, OpenXmlElement c)
        {
            var blip = Desc(c, "blip");
            string id = blip != null ? Story.Attr(blip, "embed") : null;
            if (id == null) { var im = Desc(c, "imagedata"); id = im == null ? null : Story.Attr(im, "id"); }
            if (id == null) return null;
            var part = st.Part.GetPartById(id);
            var ms = new MemoryStream();
            using (var s = part.GetStream(FileMode.Open, FileAccess.Read)) s.CopyTo(ms);
            ms.Position = 0;
            using (var img = System.Drawing.Image.FromStream(ms)) return new System.Drawing.Bitmap(img);
        }
    }

    /// <summary>
    /// This offers Count and enumeration but no Item(Index), while Word's InlineShapes can also be
    /// read by a 1-based index.
    /// </summary>
    public class InlineShapes : IEnumerable<InlineShape>
    {
        readonly List<InlineShape> list;
        internal InlineShapes(List<InlineShape> list) { this.list = list; }
        public int Count { get { return list.Count; } }
        public IEnumerator<InlineShape> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
