/*
 * Converts a data module file to S1000D 4.2 by running an XSLT stylesheet over it and then
 * patching the resulting text. convert23To42 loads the source with whitespace kept and saves a
 * copy as temp.xml in the output folder. It transforms that copy into "<fullDMC>_tmp.xml", reloads
 * the result and passes it to RunFinalOperations, which overwrites the same file after string
 * replacements. FullElementXmlTextWriter serializes the document so that empty elements appear as
 * start/end pairs, the form the replacements match. getEntitites separately collects entity
 * declaration lines from a file.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;


namespace S1000Dconverter
{
    class XSLTConvert
    {
        /// <summary>
        /// These are copied from GlobalVars when the object is constructed, so later changes to
        /// GlobalVars do not reach an existing instance.
        /// </summary>
        private string pathToOutputAfterXSLT = GlobalVars.pathToOutputAfterXSLT;
        private string stylesheet42 = GlobalVars.pathTo42XSLT;
        private string stylesheet19 = GlobalVars.pathTo19XSLT;



        public bool convert23To42(string file, DataModule dm)
        {
            try
            {

                // CreateDirectory also creates any missing parent folders and does nothing if the
                // folder already exists.
                System.IO.Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Solrazo", "Output", "_tmp"));

                XmlDocument myDoc = new XmlDocument();
                // Whitespace nodes are kept so that the saved temp.xml keeps the source's layout.
                myDoc.PreserveWhitespace = true;
                using (TextReader fileReader = new StreamReader(file))
                {
                    myDoc.Load(fileReader);
                }
                myDoc.Save(GlobalVars.pathToOutputAfterXSLT + "\\temp.xml");



                if (GlobalVars.mode == "legacy")
                {
                    GlobalVars.valWindow.writeToWindow("Running XSLT process...");
                }
                XsltArgumentList args = new XsltArgumentList();
                // dm.dtd reaches the stylesheet as the parameter "schema" with no namespace.
                args.AddParam("schema", "", dm.dtd);

                XslCompiledTransform xslt = new XslCompiledTransform(true);

                myDoc.XmlResolver = null;
                // TrustedXslt allows the stylesheet to use document() and embedded script.
                xslt.Load(stylesheet42, XsltSettings.TrustedXslt, null);

                XmlReaderSettings readerSet = new XmlReaderSettings();
                // The DOCTYPE is skipped and nothing external is resolved, so reading temp.xml
                // needs no DTD file.
                readerSet.DtdProcessing = DtdProcessing.Ignore;
                readerSet.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(pathToOutputAfterXSLT + "\\temp.xml", readerSet))
                using (StreamWriter writer = new StreamWriter(Path.Combine(pathToOutputAfterXSLT, dm.fullDMC + "_tmp.xml")))
                {
                    xslt.Transform(reader, args, writer);
                }
                if (GlobalVars.mode == "legacy")
                {
                    GlobalVars.valWindow.writeToWindow("Successfully transformed DM");
                }

                XmlDocument myXML = new XmlDocument();
                // The transform output is reloaded here and then overwritten in place by
                // RunFinalOperations.
                myXML.Load(Path.Combine(pathToOutputAfterXSLT, dm.fullDMC + "_tmp.xml"));
                RunFinalOperations(myXML, dm);


                DMfileOperations c = new DMfileOperations();
                c.deleteTempFiles(dm);

                return true;

            }
            catch (Exception e)
            {
                // Any failure in the steps above is shown to the user and reported as false.
                System.Windows.Forms.MessageBox.Show("There was a problem transforming the Data Module to S1000D 4.2. The error was: \r\n" + e.ToString());
                return false;
            }


        }


        /// <summary>
        /// Scans each line; a line containing "&lt;!ENTITY" is cut after its first '&gt;', so
        /// `&lt;!ENTITY a SYSTEM "a.cgm" NDATA cgm&gt; ]&gt;` yields `&lt;!ENTITY a SYSTEM "a.cgm"
        /// NDATA cgm&gt;`. If there is no '&gt;' the whole line is kept, and for a declaration
        /// spanning lines only its first line is kept.
        /// </summary>
        public List<string> getEntitites(string myDoc)
        {
            List<string> entityList = new List<string>();
            string line;
            using (StreamReader reader = new StreamReader(myDoc))
            {
                while (!reader.EndOfStream)
                {
                    line = reader.ReadLine();
                    if (line.Contains("<!ENTITY"))
                    {
                        int i = line.IndexOf('>');
                        if (i > 0)
                        {
                            line = line.Substring(0, i + 1);
                        }
                        entityList.Add(line);
                    }
                }
            }
            return entityList;
        }

        private void RunFinalOperations(XmlDocument myDoc, DataModule dm)
        {
            //write the XML document to a string
            using (var sw = new StringWriter())
            {
                // A self-closed `<reqSpares/>` would not match the replacements below; this writer
                // emits `<reqSpares></reqSpares>` instead.
                using (var xw = new FullElementXmlTextWriter(sw))
                {
                    myDoc.WriteTo(xw);
                }
                string str = sw.ToString();
                // Each empty requirement group gets its matching "no" child element.
                str = str.Replace("<reqSupportEquips></reqSupportEquips>", "<reqSupportEquips><noSupportEquips/></reqSupportEquips>");
                str = str.Replace("<reqSupplies></reqSupplies>", "<reqSupplies><noSupplies/></reqSupplies>");
                str = str.Replace("<reqSpares></reqSpares>", "<reqSpares><noSpares/></reqSpares>");
                str = str.Replace("<reqSafety></reqSafety>", "<reqSafety><noSafety/></reqSafety>");
                str = str.Replace("<reqCondGroup></reqCondGroup>", "<reqCondGroup><noConds/></reqCondGroup>");
                // Matches only when the namespace declarations appear in exactly this order and
                // spacing.
                str = str.Replace("<description xmlns:dc=\"http://www.purl.org/dc/elements/1.1/\" xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\" xmlns:xlink=\"http://www.w3.org/1999/xlink\">", "<description>");
                str = str.Replace("<thead xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\" xmlns:dc=\"http://www.purl.org/dc/elements/1.1/\" xmlns:xlink=\"http://www.w3.org/1999/xlink\">", "<thead>");
                // Moves a trailing note out of its para, e.g.
                // `<listItem><para>T<note><notePara>N</notePara></note></para></listItem>` becomes
                // `<listItem><para>T</para><note><notePara>N</notePara></note></listItem>`.
                // Without Singleline, '.' does not cross line breaks, so only matches on one line
                // are changed.
                str = Regex.Replace(str, "<listItem><para>(.*?)<note><notePara>(.*?)<\\/notePara><\\/note><\\/para><\\/listItem>", "<listItem><para>$1</para><note><notePara>$2</notePara></note></listItem>");
                System.IO.File.WriteAllText(Path.Combine(pathToOutputAfterXSLT, dm.fullDMC + "_tmp.xml"), str);


            }
        }





        /// <summary>
        /// Same serialization and replacements as RunFinalOperations, but without the thead and
        /// list-note changes.
        /// </summary>
        private void RunFinalOperationsSGML(XmlDocument myDoc, DataModule dm)
        {
            //write the XML document to a string
            using (var sw = new StringWriter())
            {
                using (var xw = new FullElementXmlTextWriter(sw))
                {
                    myDoc.WriteTo(xw);
                }
                string str = sw.ToString();
                str = str.Replace("<reqSupportEquips></reqSupportEquips>", "<reqSupportEquips><noSupportEquips/></reqSupportEquips>");
                str = str.Replace("<reqSupplies></reqSupplies>", "<reqSupplies><noSupplies/></reqSupplies>");
                str = str.Replace("<reqSpares></reqSpares>", "<reqSpares><noSpares/></reqSpares>");
                str = str.Replace("<reqSafety></reqSafety>", "<reqSafety><noSafety/></reqSafety>");
                str = str.Replace("<reqCondGroup></reqCondGroup>", "<reqCondGroup><noConds/></reqCondGroup>");
                str = str.Replace("<description xmlns:dc=\"http://www.purl.org/dc/elements/1.1/\" xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\" xmlns:xlink=\"http://www.w3.org/1999/xlink\">", "<description>");
                System.IO.File.WriteAllText(Path.Combine(pathToOutputAfterXSLT, dm.fullDMC + "_tmp.xml"), str);


            }
        }

    }

    public class FullElementXmlTextWriter : XmlTextWriter
    {
        public FullElementXmlTextWriter(TextWriter w)
             : base(w)
        { }

        public FullElementXmlTextWriter(Stream w, System.Text.Encoding encoding)
             : base(w, encoding)
        { }

        public FullElementXmlTextWriter(string filename, System.Text.Encoding encoding)
             : base(filename, encoding)
        { }

        /// <summary>
        /// Every end-element call writes an explicit end tag, so elements with no content are
        /// written as start/end pairs instead of self-closing.
        /// </summary>
        public override void WriteEndElement()
        {
            base.WriteFullEndElement();
        }
    }


}
