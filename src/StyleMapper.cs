/*
 * Collects the distinct paragraph style names of the active Word document into a style-mapper XML
 * file, where each name gets an old/new pair whose new value starts empty, and keeps a second XML
 * file of S1000D style names in the same way. The constructor must run first: it binds the active
 * document and loads both XML files. The other methods edit those files in memory and save them
 * back to their paths on every call.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using Document = Microsoft.Office.Interop.Word.Document;

namespace S1000Dconverter
{
    partial class StyleMapper
    {
        /// <summary>
        /// The var that handles access to the Word document
        /// </summary>
        private Document document;

        //Declare the XDocument file
        XDocument mapperfileXML;
        /// <summary>
        /// Holds a flat list of style names under a styles element, unlike the old/new pairs kept
        /// in mapperfileXML.
        /// </summary>
        XDocument S1000DstylefileXML;

        /// <summary>
        /// Last style name added to either file, used to skip the lookup when consecutive
        /// paragraphs share a style; it is set only when a name is actually added, so a style
        /// already in the file never updates it.
        /// </summary>
        String prevParaStyle;

        public void ScanDocumentForStyles()
        {
            //Declare the string currentParaStyle
            String currentParaStyle;
            foreach (Paragraph para in document.Paragraphs)
            {
                currentParaStyle = ((Style)para.get_Style()).NameLocal;
                // With paragraphs Normal, Normal, the second is skipped only if the first Normal
                // was newly added; otherwise the duplicate check below still keeps it out.
                if (prevParaStyle != currentParaStyle)
                {
                    WriteStyleToLogIfUnique(currentParaStyle);
                }
            }
            GetS1000DStylesFromWordTemplate();
        }

        private void WriteStyleToLogIfUnique(string currentParaStyle)
        {
            bool exists = false;
            // Comparing against each style's old child requires every style element to have one,
            // otherwise Value on the missing element throws NullReferenceException.
            List<XElement> styleList = mapperfileXML.Descendants("style").ToList();
            foreach (var pstyle in styleList)
            {
                if (pstyle.Element("old").Value == currentParaStyle)
                {
                    exists = true;
                    break;
                }
            }

            if (exists == false)
            {
                // Requires a styles element in the file, since FirstOrDefault returns null without
                // one and Add then throws; new entries go into the first styles element found.
                mapperfileXML.Descendants("styles").FirstOrDefault().
                    Add(new XElement("style",
                     new XElement("old", currentParaStyle),
                       new XElement("new", "")));
                    prevParaStyle = currentParaStyle;
            }
            // Runs even when nothing was added, so the file is rewritten once for every paragraph
            // that reaches this method.
            mapperfileXML.Save(GlobalVars.pathToStyleMapper);
        }

        private void WriteS1000DStylesToLogIfUnique(string currentParaStyle)
        {
            bool exists = false;
            List<XElement> styleList = S1000DstylefileXML.Descendants("style").ToList();
            foreach (var pstyle in styleList)
            {
                // Compares the element's whole text value, because here a style element holds the
                // name directly rather than in an old child.
                if (pstyle.Value == currentParaStyle)
                {
                    exists = true;
                    break;
                }
            }

            if (exists == false)
            {
                S1000DstylefileXML.Descendants("styles").FirstOrDefault().
                    Add(new XElement("style", currentParaStyle));
                prevParaStyle = currentParaStyle;
            }
            S1000DstylefileXML.Save(GlobalVars.pathToS1000Dstlyes);
        }

        public StyleMapper()
        {
            // The document is captured once, so switching the active document later does not
            // change which one ScanDocumentForStyles reads.
            document = Globals.ThisAddIn.Application.ActiveDocument;
            mapperfileXML = XDocument.Load(GlobalVars.pathToStyleMapper);
            S1000DstylefileXML = XDocument.Load(GlobalVars.pathToS1000Dstlyes);
        }
    }
}
