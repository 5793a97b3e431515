/*
 * Turns the parts table of the active Word document into an S1000D illustratedPartsCatalog element
 * and saves it with its pictures as a data module. ValidateAndBuildIPDstructure drives the run: it
 * reloads the template, reads each row after the header into one reused IPDcsn, and passes each
 * named row to BuildIPDXMLstructure, which appends a catalogSeqNumber. In validate mode the
 * pictures in the "IPD Graphic" content control are only counted against the figure titles.
 * Otherwise each picture is copied through the clipboard to a PNG named by an ICN board number,
 * gets a figure element and an entity declaration, and AddContentToXdoc saves the result by schema
 * name. The catalog, figure counter and title list live in fields shared by these calls.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.XPath;

namespace S1000Dconverter
{
    /// <summary>
    /// Keeps the build state in fields, so one instance handles one table at a time;
    /// ValidateAndBuildIPDstructure resets most of that state at the start of each call.
    /// </summary>
    class BuildIPDXML
    {
        /// <summary>
        /// Captured once in the constructor, so later calls work on the document that was active
        /// when this object was created.
        /// </summary>
        private Microsoft.Office.Interop.Word.Document document;
        private S1000DTagging s1000d;
        private DMfileOperations dmFile;
        /// <summary>
        /// Root catalog element being built; it stays null until the first named row (4.2 or 5.0
        /// schema name) or the first figure creates it.
        /// </summary>
        private XElement IPD = null;
        /// <summary>
        /// Last figure element built; if it is still null after the graphics pass, no picture
        /// became a figure.
        /// </summary>
        private XElement figureFragment = null;
        /// <summary>
        /// Number of rows passed to BuildIPDXMLstructure in this run; zero selects the path that
        /// adds the first catalogSeqNumber directly to the root.
        /// </summary>
        private int IPDitems;
        /// <summary>
        /// Last numeric figure cell read. Rows whose figure cell is blank or "-" keep this value,
        /// so a figure number entered once covers the rows below it.
        /// </summary>
        private int figNumber;
        private bool notIllustrated = false;
        /// <summary>
        /// Count of pictures handled so far. Read before its increment it is the zero-based index
        /// into figureTitleList; read after it, it is the one-based figure number used for ids.
        /// </summary>
        private int fNumber = 0;
        /// <summary>
        /// Title used by the next figure element; set per picture from figureTitleList, and also
        /// left holding the last title read by GetFigureTitles.
        /// </summary>
        private string figureTitle = null;
        /// <summary>
        /// Figure titles in document order, indexed by picture position so the n-th picture gets
        /// the n-th title.
        /// </summary>
        private List<string> figureTitleList;
        /// <summary>
        /// One entity declaration per picture, written into the template after the picture loop.
        /// </summary>
        private List<string> graphicEntityList;
        /// <summary>
        /// Next ICN sequence number, taken from the global value once in the constructor. It is not
        /// reset between runs, so repeated builds on one instance keep counting up.
        /// </summary>
        private int boardSequenceNumber;
        private XDocument XDoc23;
        /// <summary>
        /// Template loaded by LoadIPDtemplate for every schema name; the finished catalog replaces
        /// its illustratedPartsCatalog element.
        /// </summary>
        private XDocument XDoc42;
        private DataModule dm;

        /// <summary>
        /// The lists made here are created again at the start of each run, so only the document,
        /// helpers and sequence start carry over from construction.
        /// </summary>
        public BuildIPDXML()
        {
            document = Globals.ThisAddIn.Application.ActiveDocument;
            s1000d = new S1000DTagging();
            dmFile = new DMfileOperations();
            figureTitleList = new List<string>();
            graphicEntityList = new List<string>();
            boardSequenceNumber = GlobalVars.ICNnextAvailbleSequenceNumber;
        }

        /// <summary>
        /// Returns false only in validate mode, when figure and title counts differ or no picture
        /// is found. The build path returns true even if no figure could be built and only reports
        /// that in the window. Int32.Parse on a non-numeric figure cell throws out of this method,
        /// because no handler surrounds the row loop.
        /// </summary>
        public bool ValidateAndBuildIPDstructure(Table IPDtable, DataModule datamod, bool validateOnly)
        {

            int rowCount = 0;
            int cellCount;
  
            // Resets the run state so a second call on the same object starts an empty catalog and
            // numbers figures from 1 again; boardSequenceNumber is not part of this reset.
            IPD = null;
            dm = datamod;
            figureFragment = null;
            IPDitems = 0;
            fNumber = 0;
            figureTitleList = new List<string>();
            graphicEntityList = new List<string>();
            //
            IPDcsn csnRef = new IPDcsn();


            // The template is reloaded on every run because AddContentToXdoc replaces its catalog
            // element in place.
            LoadIPDtemplate();


            foreach (Row row in IPDtable.Rows)
            {

                

                // rowCount is one-based, so the check below skips only the first row, the header.
                rowCount++;
                cellCount = 0;

                // Only these fields are cleared for each row. Every other field is overwritten
                // only when its cell is present, so indenture, for example, keeps the previous
                // row's value when none of columns 7 to 10 holds an x.
                csnRef.indenture0 = false;
                csnRef.indenture1 = false;
                csnRef.indenture2 = false;
                csnRef.modelVersion = string.Empty;
                csnRef.ICY = string.Empty;
                notIllustrated = false;

                if (rowCount != 1)
                {
                    // Cells are matched by position, not by header text. Columns 1 to 13 give
                    // figure, variant, item, quantity, CAGE, part number, four indenture columns,
                    // name, model version and interchangeability, and any further cells are
                    // ignored.
                    foreach (Cell cell in row.Cells)
                    {

                        cellCount++;

                        switch (cellCount)
                        {
                            case 1:
                                csnRef.fig = cell.Range.Text;
                                // Word ends each cell's text with a carriage return and the
                                // end-of-cell mark (char 7). Trimming both leaves the typed value,
                                // so "12\r\a" becomes "12".
                                csnRef.fig = csnRef.fig.TrimEnd('\r', (char)7);
                                // A "-" marks a part with no picture. figNumber is left unchanged,
                                // so the row still joins the current figure.
                                if (csnRef.fig == "-")
                                {
                                    notIllustrated = true;
                                }
                                else if (csnRef.fig != "")
                                {
                                    // A blank cell skips parsing, so figNumber carries over: rows
                                    // whose figure cells are "3", "" and "" all get figureNumber
                                    // "03".
                                    figNumber = Int32.Parse(csnRef.fig);
                                }
                                break;

                            case 2:
                                csnRef.figVariant = cell.Range.Text;
                                csnRef.figVariant = csnRef.figVariant.TrimEnd('\r', (char)7);
                                if (csnRef.figVariant == "")
                                {
                                    // A blank variant cell defaults to "A".
                                    csnRef.figVariant = "A";
                                }
                                break;

                            case 3:
                                csnRef.item = cell.Range.Text;
                                csnRef.item = csnRef.item.TrimEnd('\r', (char)7);
                                break;

                            case 4:
                                csnRef.UnitPerAssy = cell.Range.Text;
                                csnRef.UnitPerAssy = csnRef.UnitPerAssy.TrimEnd('\r', (char)7);
                                break;

                            case 5:
                                csnRef.CAGE = cell.Range.Text;
                                csnRef.CAGE = csnRef.CAGE.TrimEnd('\r', (char)7);
                                break;

                            case 6:
                                csnRef.PNorNSN = cell.Range.Text;
                                csnRef.PNorNSN = csnRef.PNorNSN.TrimEnd('\r', (char)7);
                                break;

                            case 7:
                                // Case is lowered so "X" and "x" both mark the column. Columns are
                                // read left to right, so when several indenture columns are marked
                                // the rightmost wins: an x in columns 7 and 9 gives "3".
                                csnRef.indentureText = cell.Range.Text.ToLower();
                                csnRef.indentureText = csnRef.indentureText.TrimEnd('\r', (char)7);
                                if (csnRef.indentureText.Contains("x"))
                                {
                                    csnRef.indenture = "1";
                                }
                                break;

                            case 8:
                                csnRef.indentureText = cell.Range.Text.ToLower();
                                csnRef.indentureText = csnRef.indentureText.TrimEnd('\r', (char)7);
                                if (csnRef.indentureText.Contains("x"))
                                {
                                    csnRef.indenture = "2";
                                }
                                break;

                            case 9:
                                csnRef.indentureText = cell.Range.Text.ToLower();
                                csnRef.indentureText = csnRef.indentureText.TrimEnd('\r', (char)7);
                                if (csnRef.indentureText.Contains("x"))
                                {
                                    csnRef.indenture = "3";
                                }
                                break;

                            case 10:
                                csnRef.indentureText = cell.Range.Text.ToLower();
                                csnRef.indentureText = csnRef.indentureText.TrimEnd('\r', (char)7);
                                if (csnRef.indentureText.Contains("x"))
                                {
                                    csnRef.indenture = "4";
                                }
                                break;

                            case 11:
                                csnRef.nomencalture = cell.Range.Text;
                                csnRef.nomencalture = csnRef.nomencalture.TrimEnd('\r', (char)7);
                                break;

                            case 12:
                                csnRef.modelVersion = cell.Range.Text;
                                csnRef.modelVersion = csnRef.modelVersion.TrimEnd('\r', (char)7);
                                break;

                            case 13:
                                csnRef.ICY = cell.Range.Text;
                                csnRef.ICY = csnRef.ICY.TrimEnd('\r', (char)7);
                                break;


                            default:
                                break;

                        }   //end of switch for cell number

                    }  //end of row cells

                    // A row whose name cell is empty adds no catalog entry, although its figure
                    // cell has already updated figNumber for the rows after it.
                    if (csnRef.nomencalture != string.Empty)
                    {
                        GlobalVars.valWindow.writeToWindow("Adding CSN item: Name: " + csnRef.nomencalture + " PN: " + csnRef.PNorNSN);

                        BuildIPDXMLstructure(csnRef);



                    }  //end of if for nomenclature empty

                }   //skip header row



            }  //end of for first row


            // Validate mode only counts pictures and titles; the catalog built from the rows above
            // is neither stored nor saved.
            if (validateOnly)
            {
                
                ValidateGraphics(document.Range());

                // When both counts are zero this check passes, and the next check reports the
                // missing graphic.
                if (fNumber != figureTitleList.Count())
                {
                    GlobalVars.valWindow.writeToWindow("The numbers of figures and the numbers of figure titles are not consitent. Must be a figure title for each figure", "fail");
                    return false;

                }

                if (fNumber == 0)
                {
                    GlobalVars.valWindow.writeToWindow("WARNING: No graphic(s) found in IPD. PLease add a graphic and a graphic title to enable the data module to successfully build", "fail");
                    return false;

                }


            }
            else       //do the following when not validating
            {
                // Pictures are handled after all rows, so figure elements are inserted into a
                // catalog that already holds the row entries.
                GetGraphicsFromWordDoc(document.Range());


                // IPD is still null here when no named row was read under a schema name that
                // creates the root, and no picture was found.
                if (IPD != null)
                {
                    GlobalVars.IPDStructure = IPD;

                    AddContentToXdoc();



                }

                // figureFragment is null here when the graphic control held no picture or embedded
                // object; the run still returns true.
                if (figureFragment == null)
                {
                    GlobalVars.valWindow.writeToWindow("Not able to build figure XML fragment", "fail");
                }
            }


            return true;
        }


        /// <summary>
        /// Puts the catalog into the loaded template and saves it according to the schema name. The
        /// template must contain an illustratedPartsCatalog element, because FirstOrDefault
        /// otherwise returns null and ReplaceWith throws. The 1.9 SGML name writes nothing.
        /// </summary>
        private void AddContentToXdoc()
        {
            switch (GlobalVars.schemaName)
            {
                case ("S1000D 1.9 SGML"):
                    break;
                case ("S1000D 2.3 XML"):
                    XDoc23.Descendants("illustratedPartsCatalog").FirstOrDefault().ReplaceWith(IPD);
                    dmFile.saveS1000Dfile23(XDoc42, dm, boardSequenceNumber);
                    break;
                case ("S1000D 4.2 XML"):
                    {
                        // For 4.2 the header data is written by writeHeaderData42, and the
                        // document it returns is the one that is saved.
                        XDoc42.Descendants("illustratedPartsCatalog").FirstOrDefault().ReplaceWith(IPD);
                        XDocument headerDoc = s1000d.writeHeaderData42(XDoc42, dm);
                        dmFile.SaveS1000Dfile42(headerDoc, dm, boardSequenceNumber);

                        break;
                    }
                case ("S1000D 5.0 XML"):
                    {

                        // 5.0 reuses the 4.2 header writer and saves XDoc42 itself.
                        XDoc42.Descendants("illustratedPartsCatalog").FirstOrDefault().ReplaceWith(IPD);
                        s1000d.writeHeaderData42(XDoc42, dm);
                        dmFile.SaveS1000Dfile50(XDoc42, dm, boardSequenceNumber);

                        break;
                    }

            }
        }

        /// <summary>
        /// Adds one catalogSeqNumber for the row in csnRef, then adds optional segments to its
        /// itemSeqNumber. Any exception inside is shown in a message box and that row is dropped,
        /// while the caller's row loop continues.
        /// </summary>
        private void BuildIPDXMLstructure(IPDcsn csnRef)
        {

            // Only the 4.2 and 5.0 names create the root; for other names IPD stays null at this
            // point.
            if (IPD == null)
            {
                switch (GlobalVars.schemaName)
                {
                    case ("S1000D 1.9 SGML"):
                        break;
                    case ("S1000D 2.3 XML"):
                        break;
                    case ("S1000D 4.2 XML"):
                        IPD = new XElement("illustratedPartsCatalog");
                        break;
                    case ("S1000D 5.0 XML"):
                        IPD = new XElement("illustratedPartsCatalog");
                        break;
                }
            }

            try
            {

                // The first entry is added as a child of the root. Later entries go after the last
                // catalogSeqNumber, so entries keep table order.
                if (IPDitems == 0)
                {
                    switch (GlobalVars.schemaName)
                    {

                        case ("S1000D 2.3 XML"):
                            break;

                        case ("S1000D 4.2 XML"):

                            
                            // figureNumber is zero-padded to two digits: 3 gives "03", while 12
                            // and 123 are unchanged. itemSeqNumberValue is "00A" for every entry,
                            // and the code attributes come from the data module, so they are the
                            // same on every row. XAttribute throws on a null value, so a first row
                            // with no marked indenture column fails here and is reported by the
                            // catch below.
                            IPD.Add(new XElement("catalogSeqNumber",
                           new XAttribute("assyCode", dm.unit),
                           new XAttribute("figureNumber", figNumber.ToString("00")),
                           new XAttribute("figureNumberVariant", csnRef.figVariant),
                           new XAttribute("indenture", csnRef.indenture),
                           new XAttribute("item", csnRef.item),
                           new XAttribute("subSubSystemCode", dm.subSubSystem),
                           new XAttribute("subSystemCode", dm.subSystem),
                           new XAttribute("systemCode", dm.system),
                           new XElement("itemSeqNumber", 
                               new XAttribute("itemSeqNumberValue", "00A"),
                               new XElement("quantityPerNextHigherAssy",csnRef.UnitPerAssy),
                               new XElement("partRef",
                                   new XAttribute("manufacturerCodeValue", csnRef.CAGE),
                                   new XAttribute("partNumberValue", csnRef.PNorNSN)),
                               new XElement("partSegment",
                                   new XElement("itemIdentData",
                                       new XElement("descrForPart", csnRef.nomencalture)))
                               )));

                            break;

                        case ("S1000D 5.0 XML"):


                            // Builds the same element as the 4.2 branch; both schema names share
                            // this layout.
                            IPD.Add(new XElement("catalogSeqNumber",
                           new XAttribute("assyCode", dm.unit),
                           new XAttribute("figureNumber", figNumber.ToString("00")),
                           new XAttribute("figureNumberVariant", csnRef.figVariant),
                           new XAttribute("indenture", csnRef.indenture),
                           new XAttribute("item", csnRef.item),
                           new XAttribute("subSubSystemCode", dm.subSubSystem),
                           new XAttribute("subSystemCode", dm.subSystem),
                           new XAttribute("systemCode", dm.system),
                           new XElement("itemSeqNumber",
                               new XAttribute("itemSeqNumberValue", "00A"),
                               new XElement("quantityPerNextHigherAssy", csnRef.UnitPerAssy),
                               new XElement("partRef",
                                   new XAttribute("manufacturerCodeValue", csnRef.CAGE),
                                   new XAttribute("partNumberValue", csnRef.PNorNSN)),
                               new XElement("partSegment",
                                   new XElement("itemIdentData",
                                       new XElement("descrForPart", csnRef.nomencalture)))
                               )));
                            break;
                    }
                    // Counted for every schema name, including those that add nothing, so the
                    // second row takes the insert-after path.
                    IPDitems++;


                }
                else
                {
                    switch (GlobalVars.schemaName)
                    {
                        case ("S1000D 2.3 XML"):
                            break;

                        case ("S1000D 4.2 XML"):
                            // LastOrDefault finds the entry added for an earlier row. It is
                            // non-null for 4.2 and 5.0 because IPDitems only rises above zero
                            // after the first branch has added an entry.
                            IPD.Descendants("catalogSeqNumber").LastOrDefault().AddAfterSelf(new XElement("catalogSeqNumber", 
                           new XAttribute("assyCode", dm.unit),
                           new XAttribute("figureNumber", figNumber.ToString("00")),
                           new XAttribute("figureNumberVariant", csnRef.figVariant),
                           new XAttribute("indenture", csnRef.indenture),
                           new XAttribute("item", csnRef.item),
                           new XAttribute("subSubSystemCode", dm.subSubSystem),
                           new XAttribute("subSystemCode", dm.subSystem),
                           new XAttribute("systemCode", dm.system),
                           new XElement("itemSeqNumber",
                               new XAttribute("itemSeqNumberValue", "00A"),
                               new XElement("quantityPerNextHigherAssy", csnRef.UnitPerAssy),
                               new XElement("partRef",
                                   new XAttribute("manufacturerCodeValue", csnRef.CAGE),
                                   new XAttribute("partNumberValue", csnRef.PNorNSN)),
                               new XElement("partSegment",
                                   new XElement("itemIdentData",
                                       new XElement("descrForPart", csnRef.nomencalture)))
                               )));

                            break;

                        case ("S1000D 5.0 XML"):

                            IPD.Descendants("catalogSeqNumber").LastOrDefault().AddAfterSelf(new XElement("catalogSeqNumber",
                           new XAttribute("assyCode", dm.unit),
                           new XAttribute("figureNumber", figNumber.ToString("00")),
                           new XAttribute("figureNumberVariant", csnRef.figVariant),
                           new XAttribute("indenture", csnRef.indenture),
                           new XAttribute("item", csnRef.item),
                           new XAttribute("subSubSystemCode", dm.subSubSystem),
                           new XAttribute("subSystemCode", dm.subSystem),
                           new XAttribute("systemCode", dm.system),
                           new XElement("itemSeqNumber",
                               new XAttribute("itemSeqNumberValue", "00A"),
                               new XElement("quantityPerNextHigherAssy", csnRef.UnitPerAssy),
                               new XElement("partRef",
                                   new XAttribute("manufacturerCodeValue", csnRef.CAGE),
                                   new XAttribute("partNumberValue", csnRef.PNorNSN)),
                               new XElement("partSegment",
                                   new XElement("itemIdentData",
                                       new XElement("descrForPart", csnRef.nomencalture)))
                               )));
                            break;


                    }
                    IPDitems++;
                }

                // The three optional segments go into the itemSeqNumber just added, which is the
                // last one in the catalog. They are added in the order part location,
                // applicability, recommended location.
                if (notIllustrated)
                {
                    IPD.Descendants("itemSeqNumber").LastOrDefault().Add(new XElement("partLocationSegment",new XElement("notIllustrated", "-")));


                }

                if (csnRef.ICY != string.Empty)
                {
                   XElement appSeg = new XElement("applicabilitySegment", new XElement("interchangeability", csnRef.ICY));
                    IPD.Descendants("itemSeqNumber").LastOrDefault().Add(appSeg);
                }

                if (csnRef.modelVersion != string.Empty)
                {
                    // Built only when the model version cell has text. service is left empty and
                    // sourceMaintRecoverability holds the fixed text "SMR code".
                    XElement locSeg = new XElement("locationRcmdSegment", 
                        new XElement("locationRcmd", 
                        new XElement("service", ""), 
                        new XElement("sourceMaintRecoverability", "SMR code"),
                        new XElement("modelVersion", new XAttribute("modelVersionValue", csnRef.modelVersion))));

                    IPD.Descendants("itemSeqNumber").LastOrDefault().Add(locSeg);
                }



            }
            catch (Exception ex)
            {
                // Shown once per failing row, so a table with several bad rows opens one dialog
                // for each.
                MessageBox.Show("Unable to add IPD CSN items. \n" + ex.ToString());
            }

        }


        /// <summary>
        /// Build path for pictures. For each picture or embedded object in the graphic control it
        /// saves a PNG through the clipboard, adds a figure element and records an entity
        /// declaration, then writes all declarations into the template. Titles are matched to
        /// pictures by position.
        /// </summary>
        private void GetGraphicsFromWordDoc(Microsoft.Office.Interop.Word.Range document)
        {

            Microsoft.Office.Interop.Word.Range graphicRange = GetGraphicRange(document);

            // Fills figureTitleList before the loop, because the loop reads titles by index.
            GetFigureTitles(graphicRange);

            if (graphicRange != null)
            {
                if (graphicRange.InlineShapes.Count > 0)
                {

                    foreach (Microsoft.Office.Interop.Word.InlineShape oInlineShape in graphicRange.InlineShapes)
                    {
                        if (oInlineShape != null)
                        {
                            // Other inline shape types are skipped and use up neither a title nor
                            // a figure number.
                            if (oInlineShape.Type == WdInlineShapeType.wdInlineShapePicture || oInlineShape.Type == WdInlineShapeType.wdInlineShapeEmbeddedOLEObject)
                            {
                                // The index is not bounds-checked here, so more pictures than
                                // titles throws outside any handler; the validate pass checks that
                                // the counts match.
                                if (figureTitleList.Count != 0)
                                {
                                    figureTitle = figureTitleList[fNumber];
                                }
                                GlobalVars.valWindow.writeToWindow("Building graphic entities...");
                                fNumber++;

                                // Clearing first means ContainsImage below reflects only this
                                // copy, not whatever was on the clipboard before.
                                Clipboard.Clear();
                                string modelICcode = dm.modelic;
                                string sdc = dm.SDC;
                                string myCage = GlobalVars.origCage;
                                string source = GlobalVars.ICNshortCage;
                                string sn = dm.system + dm.subSystem + dm.subSubSystem + dm.unit;
                                // Board number layout is ICN, model, SDC, joined system codes,
                                // source, CAGE, sequence and format, separated by hyphens. The
                                // sequence is zero-padded to five digits, so 42 becomes "00042".
                                string boardNumber = "ICN-" + modelICcode + "-" + sdc + "-" + sn + "-" + source + "-" + myCage + "-" + boardSequenceNumber.ToString("00000") +
                                    "-" + GlobalVars.ICNformat2;
                                
                                try
                                {
                                    // Word copies the selected shape to the clipboard, which is
                                    // how the picture becomes an Image.
                                    oInlineShape.Range.Select();
                                    oInlineShape.Application.Selection.Copy();

                                    Image bitmapImage = null;

                                    if (Clipboard.ContainsImage())
                                    {
                                        bitmapImage = Clipboard.GetImage();
                                        string newFilename = Path.Combine(GlobalVars.pathToOutput, boardNumber + ".png");
                                        // The sequence advances once per clipboard image, whether
                                        // or not the file is then written, so an existing or
                                        // unsaved file still uses up its number.
                                        boardSequenceNumber++;

                                        // An existing file is left alone unless
                                        // OverWritePreviosuBuilds is set; in that case the old
                                        // file is deleted first.
                                        if (!File.Exists(newFilename))
                                        {
                                            try
                                            {
                                                bitmapImage.Save(newFilename);
                                                GlobalVars.valWindow.writeToWindow("Saving Figure " + fNumber.ToString());

                                                FileInfo fileInQuestion = new FileInfo(newFilename);

                                                // File.Delete fails on a read-only file, so clearing
                                                // the flag keeps a later build's overwrite path
                                                // working.
                                                if (fileInQuestion.IsReadOnly)
                                                    fileInQuestion.IsReadOnly = false;
                                            }
                                            catch
                                            {
                                                GlobalVars.valWindow.writeToWindow("Failed to save Figure to Output folder: Figure " + fNumber.ToString(), "fail");
                                            }
                                        }
                                        else
                                        {
                                            if (GlobalVars.OverWritePreviosuBuilds)
                                            {
                                                try
                                                {
                                                    File.Delete(newFilename);
                                                    bitmapImage.Save(newFilename);
                                                    GlobalVars.valWindow.writeToWindow("Saving Figure " + fNumber.ToString());

                                                    FileInfo fileInQuestion = new FileInfo(newFilename);

                                                    if (fileInQuestion.IsReadOnly)
                                                        fileInQuestion.IsReadOnly = false;

                                                }
                                                catch
                                                {
                                                    GlobalVars.valWindow.writeToWindow("Unable to delete existing figure " + fNumber.ToString() + ". Figure not overwritten.", "fail");

                                                }



                                            }
                                            else
                                            {
                                                GlobalVars.valWindow.writeToWindow("Figure already exists. Not saved: Figure " + fNumber.ToString());
                                            }


                                        }

                                

                                        // Dispose releases the bitmap's GDI+ resources, and
                                        // clearing the clipboard keeps this image from reaching
                                        // the next picture.
                                        bitmapImage.Dispose();
                                        Clipboard.Clear();


                                    }
                                    else
                                    {
                                        GlobalVars.valWindow.writeToWindow("No image found on the clipboard.", "fail");
                                    }

                                }
                                catch
                                {
                                    GlobalVars.valWindow.writeToWindow("Could not save the image to the clipboard.", "fail");
                                }

                                // The figure element and entity are added even when copying or
                                // saving failed, so figure numbers stay aligned with the pictures
                                // in the document.
                                addGraphicToXML(boardNumber, fNumber);

                                // Unparsed entity declaration naming the PNG file; the figure's
                                // infoEntityIdent refers to it by the same board number.
                                string graphicEntity = "<!ENTITY " + boardNumber +  " SYSTEM \"" + boardNumber + ".png\" NDATA png>";

                                graphicEntityList.Add(graphicEntity);
                                 
                            
                            }

                        }


                    }


                    // Declarations are written once, after all pictures, and each case passes
                    // XDoc42. For 2.3 the result is stored in XDoc23, which AddContentToXdoc then
                    // uses for its replacement.
                    switch (GlobalVars.schemaName)
                    {
                        case "S1000D 2.3 XML":
                            XDoc23 = s1000d.writeGraphicEntities(XDoc42, graphicEntityList);
                            break;

                        case "S1000D 4.2 XML":
                            XDoc42 = s1000d.writeGraphicEntities(XDoc42, graphicEntityList);
                            break;

                        case "S1000D 5.0 XML":
                            XDoc42 = s1000d.writeGraphicEntities(XDoc42, graphicEntityList);
                            break;

                    }


                }
            }

        }



        /// <summary>
        /// Uses the same traversal as GetGraphicsFromWordDoc, but only counts qualifying pictures
        /// into fNumber and fills figureTitleList for the caller to compare. The index guard stops
        /// extra pictures from throwing, so the count mismatch can be reported instead.
        /// </summary>
        private void ValidateGraphics(Microsoft.Office.Interop.Word.Range document)
        { 

            Microsoft.Office.Interop.Word.Range graphicRange = GetGraphicRange(document);

            GetFigureTitles(graphicRange);

            if (graphicRange != null)
            {
                if (graphicRange.InlineShapes.Count > 0)
                {
                 
                    foreach (Microsoft.Office.Interop.Word.InlineShape oInlineShape in graphicRange.InlineShapes)
                    {
                        if (oInlineShape != null)
                        {
                            if (oInlineShape.Type == WdInlineShapeType.wdInlineShapePicture || oInlineShape.Type == WdInlineShapeType.wdInlineShapeEmbeddedOLEObject)
                            {
                                if (fNumber < figureTitleList.Count)
                                {
                                    figureTitle = figureTitleList[fNumber];
                                }
                                GlobalVars.valWindow.writeToWindow("Validating graphics...");
                                fNumber++;
                            }

                        }


                    }
                }
            }


        }

        /// <summary>
        /// Returns the range of the content control titled "IPD Graphic", or null when there is
        /// none. With several such controls the last one in the collection wins, because the loop
        /// keeps overwriting.
        /// </summary>
        private Microsoft.Office.Interop.Word.Range GetGraphicRange(Microsoft.Office.Interop.Word.Range doc)
        {
            Microsoft.Office.Interop.Word.Range graphicRange = null;
            foreach (Microsoft.Office.Interop.Word.ContentControl cc in doc.ContentControls)
            {
                if (cc.Title == "IPD Graphic")
                {
                    graphicRange = cc.Range;
                }
            }

            return graphicRange;
        }

        /// <summary>
        /// Appends the text of each paragraph styled "S1000D IPD Figure Title", with carriage
        /// returns removed, in paragraph order. The caller resets the list at the start of each
        /// run, so titles are not doubled.
        /// </summary>
        private void GetFigureTitles(Microsoft.Office.Interop.Word.Range graphicRange)
        {
            if (graphicRange != null)
            {
                foreach (Microsoft.Office.Interop.Word.Paragraph figTitle in graphicRange.Paragraphs)
                {
                    if (figTitle.get_Style().NameLocal == "S1000D IPD Figure Title")
                    {
                        // The assignment inside Add also leaves figureTitle holding the last title
                        // found.
                        figureTitleList.Add(figureTitle = figTitle.Range.Text.Replace("\r", ""));
                    }

                }
            }

        }



        /// <summary>
        /// Builds the figure element for picture figNo and places it among the catalog's figures.
        /// figNo is fNumber after its increment, so it runs 1, 2, 3 in order.
        /// </summary>
        private void addGraphicToXML(string boardNumber, int figNo)
        {
           
            // The id joins the configured prefix with figNo padded to four digits, so 7 gives the
            // prefix followed by "0007". The title is whatever figureTitle holds at the time of
            // the call.
            figureFragment = new XElement("figure",
                new XAttribute("id", GlobalVars.figureAttributeName + figNo.ToString("0000")),
                new XElement("title", figureTitle),
                new XElement("graphic", new XAttribute("infoEntityIdent", boardNumber))
                );

            // Figure 1 goes before all the catalogue entries. Each later figure goes after the
            // previous figure, so all figures come first, in order. When no table row added an
            // entry, figure 1 starts the catalogue.
            if (figNo == 1)
            {
                if (IPD == null)
                {
                    IPD = new XElement("illustratedPartsCatalog");
                }
                IPD.AddFirst(figureFragment);
            }
            else
            {
                // Figure 1 always exists by now, because each run numbers pictures from 1 and
                // calls this method for every picture.
                IPD.Descendants("figure").LastOrDefault().AddAfterSelf(figureFragment);
            }



        }

        /// <summary>
        /// Loads the catalog template into XDoc42. The 4.1 flag forces the schema name to 4.2 and
        /// uses the 4.1 shell; every other case, including 5.0, loads the 4.2 shell.
        /// </summary>
        private void LoadIPDtemplate()
        {
            if (GlobalVars.is41)
            {
                GlobalVars.schemaName = "S1000D 4.2 XML";
                XDoc42 = XDocument.Load(GlobalVars.pathToDMshells + "\\IPD41.xml");
            }
            else
            {
                XDoc42 = XDocument.Load(GlobalVars.pathToDMshells + "\\IPD42.xml");
            }
        }

    }

    /// <summary>
    /// Holds the cell values of one table row. ValidateAndBuildIPDstructure keeps a single instance
    /// and overwrites it row by row.
    /// </summary>
    public class IPDcsn
    {
        /// <summary>
        /// Trimmed figure cell text: a number, "-" for a part with no picture, or blank.
        /// </summary>
        public string fig { get; set; }

        /// <summary>
        /// Written as figureNumberVariant; blank cells become "A".
        /// </summary>
        public string figVariant { get; set; }

        /// <summary>
        /// Written unchanged as the item attribute.
        /// </summary>
        public string item { get; set; }

        /// <summary>
        /// Written as the quantityPerNextHigherAssy element text.
        /// </summary>
        public string UnitPerAssy { get; set; }

        /// <summary>
        /// Written as manufacturerCodeValue on partRef.
        /// </summary>
        public string CAGE { get; set; }

        /// <summary>
        /// Written as partNumberValue on partRef.
        /// </summary>
        public string PNorNSN { get; set; }

        /// <summary>
        /// Trimmed, lower-cased text of the indenture column read last; used only to test for an x.
        /// </summary>
        public string indentureText { get; set; }

        public bool indenture0 { get; set; }

        public bool indenture1 { get; set; }

        public bool indenture2 { get; set; }

        /// <summary>
        /// Indenture level "1" to "4", taken from the rightmost indenture column that holds an x,
        /// and written to the indenture attribute.
        /// </summary>
        public string indenture { get; set; }

        /// <summary>
        /// Name cell, written as descrForPart; an empty value means the row adds no entry.
        /// </summary>
        public string nomencalture { get; set; }

        /// <summary>
        /// Empty unless column 12 has text; a non-empty value adds a locationRcmdSegment that uses
        /// it as modelVersionValue.
        /// </summary>
        public string modelVersion { get; set; }

        /// <summary>
        /// Empty unless column 13 has text; a non-empty value adds an applicabilitySegment with it
        /// as the interchangeability text.
        /// </summary>
        public string ICY { get; set; }
    }
}
