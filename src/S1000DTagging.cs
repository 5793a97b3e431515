/*
 * Builds a data module from Word paragraphs in fixed stages driven by convertWordToXML. It loads
 * the 2.3 shell and fills its header. BuildContent then walks the paragraphs by style into a tree,
 * using a per-level stack of open elements, and writeGraphicEntities declares the exported
 * pictures before the save; for 4.x output the transformed file is reloaded and its DOCTYPE,
 * header and requirement groups are patched. Inline text passes through TextWithControlMarkup
 * (legacy only), then ParseInline and AddText, which turn markup, reference markers and
 * bold/italic flags into mixed content. The instance fields are working state that BuildContent
 * resets for each module, while settings, the ICN counter and the requirement structures are
 * shared through GlobalVars.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace S1000Dconverter
{
    /// <summary>
    /// Turns the styled paragraphs of one DM container (legacy) or of the Procedure/Description
    /// control of the working copy (new DM modes) into an S1000D 2.3 data module, saves it, and for
    /// 4.1, 4.2 and 5.0 runs it through the 2.3-to-4.2 XSLT. One instance is used for all the
    /// containers of a run; only the graphic numbering is carried over through GlobalVars.
    /// </summary>
    class S1000DTagging
    {
        // Literal XML written into the text by ContentControlConvertToXML, and the marker of a
        // RefMarker control. The same markup is built here for the live controls of legacy mode.
        private static Regex inlineTokens = new Regex("<xref\\b[^>]*?/>|<xref\\b[^>]*>\\s*</xref>|<refdm>.*?</refdm>|XIGNALref_(\\d+)_SOLRAZO");

        /// <summary>
        /// The module being built; ExportGraphic takes the ICN code fields from it.
        /// </summary>
        private DataModule dm;
        /// <summary>
        /// ICN sequence counter. BuildContent starts it from
        /// GlobalVars.ICNnextAvailbleSequenceNumber, ExportGraphic advances it for each picture
        /// taken off the clipboard, and afterwards it is passed to the save and copied back to
        /// GlobalVars.
        /// </summary>
        private int boardSequenceNumber;
        /// <summary>
        /// Figures and tables numbered so far in this module. Each count becomes the four-digit
        /// suffix of the element id, so the third figure gets figureAttributeName followed by 0003.
        /// </summary>
        private int figNumber;
        private int tableNumber;
        /// <summary>
        /// Figure Title paragraphs met so far in document order. It is compared with figNumber to
        /// tell whether a legend follows a figure already placed or belongs to the next one.
        /// </summary>
        private int figTitlesSeen;
        /// <summary>
        /// ENTITY declarations for the pictures exported in this module, written into the 2.3
        /// DOCTYPE once BuildContent is done.
        /// </summary>
        private List<string> graphicEntityList;
        /// <summary>
        /// Figure titles gathered in a first pass, so AddFigure can give the Nth picture the Nth
        /// title even when the title paragraph comes after the picture.
        /// </summary>
        private List<string> figureTitleList;
        /// <summary>
        /// Notices waiting for the element they will head: the next step in procedural modules, or
        /// an untitled container opened by Container().
        /// </summary>
        private List<XElement> pendingNotices;
        /// <summary>
        /// Legend paras met before their figure exists; AddFigure moves them into that figure's
        /// legend.
        /// </summary>
        private List<XElement> pendingLegends;
        /// <summary>
        /// Open lists, outermost first, for the current run of list paragraphs. listBaseLevel is
        /// the Word list level of the outermost list, and deeper levels nest relative to it.
        /// </summary>
        private List<XElement> listStack;
        private int listBaseLevel;
        /// <summary>
        /// Inline content of a Step Title paragraph, kept until the next step element takes it as
        /// its title.
        /// </summary>
        private List<object> pendingStepTitle;
        /// <summary>
        /// Cleaned text of the last Table Title, used by the next AddTable and then cleared.
        /// </summary>
        private string pendingTableTitle;
        /// <summary>
        /// The mainfunc or descript element that everything is added to; it goes into content at
        /// the end of BuildContent.
        /// </summary>
        private XElement body;
        /// <summary>
        /// Open element at each level: index 0 is para0 or step1, and higher indexes are subparas
        /// or deeper steps. Opening a level clears it and every deeper index, so the last non-null
        /// entry is always the innermost open element.
        /// </summary>
        private XElement[] levels;
        /// <summary>
        /// The para a following list attaches to. OpenLevel resets it, so a list that comes after a
        /// new title or step does not join an earlier para.
        /// </summary>
        private XElement lastPara;
        /// <summary>
        /// The most recent figure, which takes the legends that follow it.
        /// </summary>
        private XElement lastFigure;
        /// <summary>
        /// Conditions gathered from legacy paragraphs and controls. They are used in prelreqs and
        /// closereqs when no matching GlobalVars structure applies; safecond starts empty and is
        /// used only once it has children.
        /// </summary>
        private XElement reqconds;
        private XElement closereqs;
        private XElement safecond;
        private XElement supeqli;
        private XElement supplyli;
        private XElement sparesli;
        /// <summary>
        /// True for a procedural module. It picks the shell, the body element, step containers and
        /// the number of levels.
        /// </summary>
        private bool proced;

        public S1000DTagging()
        {
        }

        public void convertWordToXML(DataModule dm, Microsoft.Office.Interop.Word.Range dmContent)
        {
            // Set just before the 2.3 save. Once past this point, the catch below no longer closes
            // the working copy or reopens the original.
            bool saved = false;
            bool legacy = GlobalVars.mode == "legacy";
            try
            {
                this.dm = dm;
                proced = dm.dtd == "procedural";
                GlobalVars.valWindow.writeToWindow("**** " + dm.DMC + " - " + dm.techName + " - " + dm.infoName + " ****");
                GlobalVars.valWindow.writeToWindow("Building " + dm.dtd + " DM " + dm.fullDMC);

                // newProc has already been through this for the whole document.
                if (GlobalVars.mode == "newDesc")
                {
                    new ContentControlConvertToXML().convertContentControlsToXML(dmContent);
                }

                // Read before the 2.3 save, which restores the original document in the new modes.
                string creditDocName = null;
                string creditWordCount = null;
                if (legacy)
                {
                    creditDocName = Path.GetFileName(Globals.ThisAddIn.Application.ActiveDocument.FullName);
                    // Number of runs of non-space characters in the container; for example,
                    // "Remove the  bolt" counts 3. It is passed with the file name to the page
                    // credit count.
                    creditWordCount = Regex.Matches(dmContent.Text, "\\S+").Count.ToString();
                }

                // The shell file depends on the DTD. writeGraphicEntities must come after
                // BuildContent, which creates graphicEntityList and fills it as it exports
                // pictures.
                XDocument doc23 = XDocument.Load(GlobalVars.pathToDMshells + (proced ? @"\proced23.XML" : @"\descript23.xml"));
                writeHeaderData23(doc23);
                BuildContent(doc23, dmContent, legacy);
                writeGraphicEntities(doc23, graphicEntityList);

                DMfileOperations fileOperations = new DMfileOperations();
                saved = true;
                // Receives the counter after BuildContent has advanced it once for each picture
                // exported.
                bool ok = fileOperations.saveS1000Dfile23(doc23, dm, boardSequenceNumber);
                // The settings file now holds the next ICN number; the next module carries on from it.
                GlobalVars.ICNnextAvailbleSequenceNumber = boardSequenceNumber;
                // A failed 2.3 save ends the module here, with no transform and no page credit.
                if (!ok)
                {
                    return;
                }

                // The path the 2.3 save writes to, which is also the final path of the 4.x file;
                // whether it exists after the 4.x save decides done.
                string outputFile = GlobalVars.pathToOutput + "\\" + dm.fullDMC + ".xml";
                bool done = false;
                // The setting's exact text picks the output; 2.3 needs nothing further.
                switch (GlobalVars.schemaName)
                {
                    case "S1000D 2.3 XML":
                        done = true;
                        break;
                    case "S1000D 4.1 XML":
                    case "S1000D 4.2 XML":
                    case "S1000D 5.0 XML":
                        XSLTConvert xslt = new XSLTConvert();
                        // The entities are read from the 2.3 file before the transform deletes it.
                        List<string> entities = xslt.getEntitites(outputFile);
                        Directory.CreateDirectory(GlobalVars.pathToOutputAfterXSLT);
                        // The transform writes the _tmp file that is loaded next; a false result
                        // logs a fail line and stops the module.
                        if (!xslt.convert23To42(outputFile, dm))
                        {
                            GlobalVars.valWindow.writeToWindow("Could not transform " + dm.fullDMC + " to " + GlobalVars.schemaName, "fail");
                            return;
                        }
                        XDocument doc42 = XDocument.Load(Path.Combine(GlobalVars.pathToOutputAfterXSLT, dm.fullDMC + "_tmp.xml"));
                        if (GlobalVars.is41)
                        {
                            // As BuildIPDXML.LoadIPDtemplate: 4.1 is the 4.1 shell around the transformed content.
                            XDocument shell41 = XDocument.Load(GlobalVars.pathToDMshells + (proced ? @"\proced41.xml" : @"\descript41.xml"));
                            shell41.Root.Element("content").ReplaceWith(doc42.Root.Element("content"));
                            doc42 = shell41;
                        }
                        // Only the newProc pass fills the GlobalVars structures with 4.x names, so
                        // legacy procedural modules keep the groups the XSLT wrote.
                        if (proced && !legacy)
                        {
                            Insert42Structures(doc42);
                        }
                        // The 4.x document gets the same entity declarations as the 2.3 file, then
                        // the header from the current settings.
                        doc42 = writeGraphicEntities(doc42, entities);
                        doc42 = writeHeaderData42(doc42, dm);
                        if (GlobalVars.schemaName == "S1000D 5.0 XML")
                        {
                            new DMfileOperations().SaveS1000Dfile50(doc42, dm, boardSequenceNumber);
                        }
                        else
                        {
                            new DMfileOperations().SaveS1000Dfile42(doc42, dm, boardSequenceNumber);
                        }
                        // done is true only if the output file exists after the 4.x save, so a
                        // save that writes nothing leaves the module unmetered.
                        done = File.Exists(outputFile);
                        break;
                    default:
                        GlobalVars.valWindow.writeToWindow(GlobalVars.schemaName + " output is no longer supported. Only the S1000D 2.3 file was written: " + dm.fullDMC, "fail");
                        break;
                }

                // Only the legacy build is metered, once per module that reached its output.
                if (legacy && done)
                {
                    // A failure in the credit update is logged, but it does not fail a module that
                    // is already written.
                    try
                    {
                        new PageCredits().IncrementPageCreditUsedIfUnique(creditDocName, creditWordCount);
                    }
                    catch (Exception ex)
                    {
                        GlobalVars.valWindow.writeToWindow("Could not update the page credit file: " + ex.Message, "fail");
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalVars.valWindow.writeToWindow("Failed to build " + dm.fullDMC + ": " + ex.Message, "fail");
                // A new-mode failure before the save closes the working copy, reopens the original
                // and deletes the _tmp file. Any error during that restore is ignored, so the fail
                // line above stays the reported cause.
                if (!saved && !legacy)
                {
                    try
                    {
                        new DMfileOperations().RestoreOriginalWordDocAndRemoveTmp();
                    }
                    catch
                    { }
                }
            }
            finally
            {
                // Persons, equipment, supplies and spares are not cleared by their builders.
                GlobalVars.RequiredConditionsStructure = null;
                GlobalVars.CloseUpConditionsStructure = null;
                GlobalVars.RequiredPersonsStructure = null;
                GlobalVars.SupportEquipmentStructure = null;
                GlobalVars.SuppliesStructure = null;
                GlobalVars.SparesStructure = null;
                GlobalVars.SafetyConditionsStructure = null;
            }
        }

        /// <summary>
        /// Fills the 4.x identAndStatusSection in place and returns the same document.
        /// </summary>
        public XDocument writeHeaderData42(XDocument doc, DataModule dm)
        {
            // Without an identAndStatusSection the document comes back untouched. Otherwise Child
            // creates any missing element along each path, so even a sparse shell ends up with the
            // full header.
            XElement ident = doc.Descendants("identAndStatusSection").FirstOrDefault();
            if (ident == null)
            {
                return doc;
            }
            SetDmCode42(Child(ident, "dmAddress/dmIdent/dmCode"), dm);
            Child(ident, "dmAddress/dmIdent/language").SetAttributeValue("languageIsoCode", GlobalVars.languageCode ?? "");
            Child(ident, "dmAddress/dmIdent/language").SetAttributeValue("countryIsoCode", GlobalVars.countryCode ?? "");
            Child(ident, "dmAddress/dmIdent/issueInfo").SetAttributeValue("issueNumber", GlobalVars.issue ?? "");
            Child(ident, "dmAddress/dmIdent/issueInfo").SetAttributeValue("inWork", GlobalVars.inwork ?? "");
            XElement issueDate = Child(ident, "dmAddress/dmAddressItems/issueDate");
            // The issue date is today's local date, with month and day zero-padded: month 3
            // becomes 03.
            issueDate.SetAttributeValue("year", DateTime.Now.Year.ToString());
            issueDate.SetAttributeValue("month", DateTime.Now.Month.ToString("00"));
            issueDate.SetAttributeValue("day", DateTime.Now.Day.ToString("00"));
            Child(ident, "dmAddress/dmAddressItems/dmTitle/techName").Value = (dm.techName ?? "").Trim();
            Child(ident, "dmAddress/dmAddressItems/dmTitle/infoName").Value = (dm.infoName ?? "").Trim();
            Child(ident, "dmStatus/security").SetAttributeValue("securityClassification", GlobalVars.securityCode ?? "");
            Child(ident, "dmStatus/responsiblePartnerCompany").SetAttributeValue("enterpriseCode", GlobalVars.rpcCage ?? "");
            Child(ident, "dmStatus/originator").SetAttributeValue("enterpriseCode", GlobalVars.origCage ?? "");
            // The BREX code is filled only where the shell already has a brexDmRef with a dmCode
            // under it.
            XElement brex = ident.Descendants("brexDmRef").Descendants("dmCode").FirstOrDefault();
            if (brex != null && GlobalVars.BREX != null)
            {
                SetDmCode42(brex, GlobalVars.BREX);
            }
            return doc;
        }

        /// <summary>
        /// Writes the entity declarations, one a line, and their notation into the internal subset
        /// of the dmodule DOCTYPE. Returns the same document.
        /// </summary>
        public XDocument writeGraphicEntities(XDocument doc, List<string> entities)
        {
            // A null or empty list leaves the document as it is, with no notation added.
            if (entities == null || entities.Count == 0)
            {
                return doc;
            }
            // subset is the existing internal subset, read before anything is appended. An entity
            // whose trimmed text already appears in it is not added again.
            string subset = doc.DocumentType == null ? "" : (doc.DocumentType.InternalSubset ?? "");
            StringBuilder lines = new StringBuilder(subset.TrimEnd());
            foreach (string entity in entities)
            {
                if (entity.Trim() != "" && !subset.Contains(entity.Trim()))
                {
                    lines.Append("\n" + entity.Trim());
                }
            }
            // A notation is declared when an entity uses it. For example, an entity ending in
            // NDATA png> adds <!NOTATION png SYSTEM "png">, unless the subset already declares
            // png.
            foreach (string notation in new[] { "png", "cgm" })
            {
                if (entities.Any(e => e.Contains("NDATA " + notation + ">")) && !subset.Contains("<!NOTATION " + notation + " "))
                {
                    lines.Append("\n<!NOTATION " + notation + " SYSTEM \"" + notation + "\">");
                }
            }
            lines.Append("\n");
            // Without a DOCTYPE, a new one named dmodule is added with no public or system id,
            // carrying only the internal subset.
            if (doc.DocumentType != null)
            {
                doc.DocumentType.InternalSubset = lines.ToString();
            }
            else
            {
                doc.AddFirst(new XDocumentType("dmodule", null, null, lines.ToString()));
            }
            return doc;
        }

        #region Content

        private void BuildContent(XDocument doc23, Range dmContent, bool legacy)
        {
            // Every per-module field is reset here so one instance can build container after
            // container; the ICN counter carries over only through GlobalVars.
            figNumber = 0;
            tableNumber = 0;
            figTitlesSeen = 0;
            boardSequenceNumber = GlobalVars.ICNnextAvailbleSequenceNumber;
            graphicEntityList = new List<string>();
            figureTitleList = new List<string>();
            pendingNotices = new List<XElement>();
            pendingLegends = new List<XElement>();
            listStack = new List<XElement>();
            // Seven levels for step1 to step7; five for para0 and subpara1 to subpara4.
            levels = new XElement[proced ? 7 : 5];
            pendingStepTitle = null;
            pendingTableTitle = null;
            lastPara = null;
            lastFigure = null;
            reqconds = null;
            closereqs = null;
            // safecond is an empty element rather than null, because AddSafetyCondition adds to it
            // directly and prelreqs uses it only when it has children.
            safecond = new XElement("safecond");
            supeqli = null;
            supplyli = null;
            sparesli = null;

            XElement content = Child(doc23.Root, "content");
            // The shell's content is replaced as a whole.
            content.RemoveNodes();
            body = new XElement(proced ? "mainfunc" : "descript");

            // As in BuildIPDXML, the Nth Figure Title goes with the Nth picture.
            foreach (Paragraph paragraph in dmContent.Paragraphs)
            {
                if (((Style)paragraph.get_Style()).NameLocal == "S1000D Figure Title")
                {
                    // Cleaned, so a title carries no paragraph mark and its tabs become spaces.
                    figureTitleList.Add(Clean(paragraph.Range.Text));
                }
            }

            // inTable records that the previous paragraph lay in a table. A table is converted
            // only at its first paragraph, and the flag drops at the first paragraph after the
            // table.
            bool inTable = false;
            foreach (Paragraph paragraph in dmContent.Paragraphs)
            {
                Range range = paragraph.Range;
                string text = range.Text;
                // Title of the content control the paragraph lies in, if any; Safety and CloseUp
                // paragraphs are routed away from the normal content.
                string container = DocumentProperties.GetContrentControlParagraphIsIn(dmContent.ContentControls, range);

                if (range.Tables.Count > 0)
                {
                    // A table is converted once, at its first paragraph; its other paragraphs
                    // (cells and row ends) are passed over.
                    if (!inTable && container != "Safety" && container != "CloseUp")
                    {
                        AddTable(range.Tables[1], legacy);
                    }
                    inTable = true;
                    continue;
                }
                inTable = false;

                // Heading lines and everything in a CloseUp control stay out of the body. Close-up
                // requirements come from GlobalVars.CloseUpConditionsStructure or from Close Up
                // <closereq> paragraphs outside that control.
                if (text == "Procedure\r" || text.StartsWith("Requirements after job completion") || container == "CloseUp")
                {
                    continue;
                }
                string style = ((Style)paragraph.get_Style()).NameLocal;
                // Safety text becomes safecond only in legacy procedural modules. In the new modes
                // it comes from GlobalVars.SafetyConditionsStructure, and these paragraphs are
                // skipped.
                if (container == "Safety")
                {
                    if (legacy && proced)
                    {
                        AddSafetyCondition(style, paragraph);
                    }
                    continue;
                }

                bool picture = false;
                // A paragraph holding pictures or embedded objects becomes one figure per shape,
                // and any text beside the shapes is dropped.
                foreach (InlineShape shape in range.InlineShapes)
                {
                    if (shape != null && (shape.Type == WdInlineShapeType.wdInlineShapePicture || shape.Type == WdInlineShapeType.wdInlineShapeEmbeddedOLEObject))
                    {
                        AddFigure(shape);
                        picture = true;
                    }
                }
                if (picture)
                {
                    continue;
                }

                // Any paragraph that is not a list or Ignore ends the current list, so the next
                // list paragraph starts a fresh list under the para before it.
                if (style != "S1000D RandList" && style != "S1000D NumberedList" && style != "S1000D Ignore")
                {
                    listStack.Clear();
                }

                // In legacy mode the reference controls are read directly (the author's document
                // is not changed); in the new modes their text already is that markup.
                string flags = EmphasisFlags(range);
                // Notices split markedText too; flags stay in step with it, one flag per
                // character.
                string markedText = legacy ? TextWithControlMarkup(range, ref flags) : text;
                string markerId;
                List<object> inline = ParseInline(markedText, out markerId, flags);

                switch (style)
                {
                    case "S1000D Para0 Title":
                    case "S1000D SubPara1 Title":
                    case "S1000D SubPara2 Title":
                    case "S1000D SubPara3 Title":
                    case "S1000D SubPara4 Title":
                        // Character 14 is the digit, so S1000D SubPara3 Title gives level 3 and a
                        // subpara3 element; Para0 Title is level 0.
                        int level = style == "S1000D Para0 Title" ? 0 : int.Parse(style.Substring(14, 1));
                        XElement para = new XElement(level == 0 ? "para0" : "subpara" + level, new XElement("title", inline));
                        OpenLevel(level, para);
                        SetId(para, markerId);
                        break;
                    case "S1000D ParaText":
                        // An empty ParaText paragraph adds nothing unless it carries a RefMarker,
                        // whose id then goes on the container.
                        if (inline.Count == 0 && markerId == null)
                        {
                            break;
                        }
                        // The untitled para0 Container() may open resets lastPara: open it first.
                        XElement textContainer = Container();
                        lastPara = new XElement("para", inline);
                        textContainer.Add(lastPara);
                        // The marker id goes on the container, not the para, so a marker in body
                        // text identifies its para0, subpara or step.
                        SetId(lastPara.Parent, markerId);
                        break;
                    case "S1000D Step Title":
                        pendingStepTitle = inline;
                        break;
                    case "S1000D Step1":
                    case "S1000D Step2":
                    case "S1000D Step3":
                    case "S1000D Step4":
                    case "S1000D Step5":
                    case "S1000D Step6":
                    case "S1000D Step7":
                        // Character 11 is the step digit, so S1000D Step3 gives level index 2 and
                        // a step3 element.
                        int stepLevel = int.Parse(style.Substring(11, 1)) - 1;
                        XElement step = new XElement("step" + (stepLevel + 1));
                        if (pendingStepTitle != null)
                        {
                            step.Add(new XElement("title", pendingStepTitle));
                            pendingStepTitle = null;
                        }
                        // Waiting notices go after the title and before the step's own para.
                        step.Add(pendingNotices);
                        pendingNotices.Clear();
                        step.Add(new XElement("para", inline));
                        OpenLevel(stepLevel, step);
                        lastPara = step.Element("para");
                        SetId(step, markerId);
                        break;
                    case "S1000D WARNING":
                    case "S1000D CAUTION":
                    case "S1000D NOTE":
                        foreach (XElement notice in Notices(style, markedText, flags))
                        {
                            if (proced)
                            {
                                // A procedural notice goes at the head of the step it precedes.
                                pendingNotices.Add(notice);
                            }
                            else
                            {
                                Container().Add(notice);
                            }
                        }
                        break;
                    case "S1000D RandList":
                    case "S1000D NumberedList":
                        AddListItem(style == "S1000D RandList" ? "randlist" : "seqlist", paragraph, inline);
                        break;
                    case "S1000D Table Title":
                        // Only the cleaned plain text is kept; markup in a table title is not
                        // converted.
                        pendingTableTitle = Clean(text);
                        break;
                    case "S1000D Figure Title":
                        // Only counted here; the titles themselves were gathered in the first
                        // pass.
                        figTitlesSeen++;
                        break;
                    case "S1000D Legend":
                        XElement legendPara = new XElement("para", inline);
                        // With one figure placed, a second Figure Title makes figTitlesSeen 2
                        // against figNumber 1. The legends after that title therefore wait for the
                        // second picture instead of joining the first figure.
                        if (lastFigure != null && figTitlesSeen <= figNumber)
                        {
                            Child(lastFigure, "legend").Add(legendPara);
                        }
                        else
                        {
                            pendingLegends.Add(legendPara);
                        }
                        break;
                    case "S1000D Req Conds <reqcond>":
                    case "S1000D Close Up <closereq>":
                        // A RefDM control in the line makes a reqcondm that pairs the remaining
                        // text with the refdm; without one the line is a plain reqcond. The text
                        // of any other element, such as an xref, is kept as plain text.
                        XElement refdm = inline.OfType<XElement>().FirstOrDefault(e => e.Name == "refdm");
                        string condText = string.Concat(inline.Where(n => n != refdm).Select(n => n is XText ? ((XText)n).Value : ((XElement)n).Value)).Trim();
                        XElement cond = refdm == null ? new XElement("reqcond", condText) : new XElement("reqcondm", new XElement("reqcond", condText), refdm);
                        // Req Conds lines and Close Up lines collect into separate reqconds
                        // elements, each created on first use.
                        if (style == "S1000D Req Conds <reqcond>")
                        {
                            (reqconds = reqconds ?? new XElement("reqconds")).Add(cond);
                        }
                        else
                        {
                            (closereqs = closereqs ?? new XElement("reqconds")).Add(cond);
                        }
                        break;
                    default:
                        // DM Title, headings, Ignore, Comment, Supplies & Equip and unknown styles
                        // are not content.
                        break;
                }
            }

            // Notices after the last step have no step to head, so they go into the innermost open
            // container.
            if (pendingNotices.Count > 0)
            {
                Container().Add(pendingNotices);
            }

            if (proced)
            {
                // The structures of GlobalVars come from the newProc pass only; the 2.3-shaped
                // ones go in here, the 4.x-shaped ones after the XSLT.
                bool newProc = !legacy;
                // Each group falls back in order: first the GlobalVars structure (newProc only,
                // and only if Pick accepts it), then what was gathered from paragraphs, then the
                // empty marker element. reqpers is left out entirely when absent, since a null
                // child adds nothing.
                XElement prelreqs = new XElement("prelreqs",
                    Pick(newProc ? GlobalVars.RequiredConditionsStructure : null, "reqconds") ?? reqconds ?? new XElement("reqconds", new XElement("noconds")),
                    Pick(newProc ? GlobalVars.RequiredPersonsStructure : null, "reqpers"),
                    new XElement("supequip", Pick(newProc ? GlobalVars.SupportEquipmentStructure : null, "supeqli") ?? supeqli ?? new XElement("nosupeq")),
                    new XElement("supplies", Pick(newProc ? GlobalVars.SuppliesStructure : null, "supplyli") ?? supplyli ?? new XElement("nosupply")),
                    new XElement("spares", Pick(newProc ? GlobalVars.SparesStructure : null, "sparesli") ?? sparesli ?? new XElement("nospares")),
                    new XElement("safety", Pick(newProc ? GlobalVars.SafetyConditionsStructure : null, "safecond") ?? (safecond.HasElements ? safecond : new XElement("nosafety"))));
                // Close-up requirements follow the same order of fallbacks as reqconds above.
                XElement closeUp = new XElement("closereqs", Pick(newProc ? GlobalVars.CloseUpConditionsStructure : null, "reqconds") ?? closereqs ?? new XElement("reqconds", new XElement("noconds")));
                content.Add(new XElement("proced", prelreqs, body, closeUp));
            }
            else
            {
                content.Add(body);
            }
        }

        /// <summary>
        /// Opens a title or step at the given level (0 = para0 or step1) under the level above it,
        /// closing the open levels at and below it.
        /// </summary>
        private void OpenLevel(int level, XElement element)
        {
            XElement parent = body;
            // The parent is the nearest open element above the level, so a skipped level keeps the
            // nesting intact: step3 straight after step1 goes inside that step1, and with nothing
            // open above, the element goes into body.
            for (int i = level - 1; i >= 0; i--)
            {
                if (levels[i] != null)
                {
                    parent = levels[i];
                    break;
                }
            }
            parent.Add(element);
            // Clearing this level and every deeper one closes the earlier sibling and its
            // children, so later text goes to the new element.
            for (int i = level; i < levels.Length; i++)
            {
                levels[i] = null;
            }
            levels[level] = element;
            // A list after a new heading or step must not attach to a para from before it.
            lastPara = null;
        }

        /// <summary>
        /// The innermost open para0/subpara or step. Text before the first one goes into an
        /// untitled para0 or an untitled step1.
        /// </summary>
        private XElement Container()
        {
            // Deeper levels are cleared whenever a level opens, so the last non-null entry is the
            // innermost one.
            XElement open = levels.LastOrDefault(l => l != null);
            if (open == null)
            {
                // Waiting notices become the head of the untitled element and are then cleared, so
                // they are not added twice.
                open = new XElement(proced ? "step1" : "para0", pendingNotices);
                pendingNotices.Clear();
                OpenLevel(0, open);
            }
            return open;
        }

        private void SetId(XElement element, string markerId)
        {
            if (markerId != null && element != null)
            {
                // The prefix follows the mode, just as ControlMarkup's StepRef and ParaRef xrefs
                // do, so outside newProc marker number 0007 gives par-0007 on both ends.
                element.SetAttributeValue("id", (GlobalVars.mode == "newProc" ? "stp-" : "par-") + markerId);
            }
        }

        /// <summary>
        /// Builds the notice elements for one WARNING, CAUTION or NOTE paragraph. The element name
        /// is the style name after its first seven characters, lower-cased, so S1000D CAUTION gives
        /// caution.
        /// </summary>
        private List<XElement> Notices(string style, string text, string flags = null)
        {
            // As in the 2.3 branch of ContentControlConvertToXML, each line of the notice is its
            // own notice element.
            string name = style.Substring(7).ToLower();
            List<XElement> notices = new List<XElement>();
            int offset = 0;
            // Lines split at Word's manual line break. The flags are cut to match, with the offset
            // stepping past each break character, and a line with no content makes no notice.
            foreach (string line in text.Split('\v'))
            {
                string markerId;
                List<object> inline = ParseInline(line, out markerId, flags == null ? null : flags.Substring(offset, line.Length));
                offset += line.Length + 1;
                if (inline.Count > 0)
                {
                    notices.Add(new XElement(name, new XElement("para", inline)));
                }
            }
            return notices;
        }

        /// <summary>
        /// Places one list paragraph by its Word list level relative to listBaseLevel. With base 1,
        /// a level-2 item nests a new list under the last item, and a following level-1 item pops
        /// back to the outer list. A level-3 item straight after a level-1 item nests only one list
        /// deeper, because the new nested list has no item yet to nest under.
        /// </summary>
        private void AddListItem(string listName, Paragraph paragraph, List<object> inline)
        {
            int level = 1;
            // A paragraph whose list level cannot be read is treated as level 1.
            try
            {
                level = paragraph.Range.ListFormat.ListLevelNumber;
            }
            catch
            { }

            // A new outer list starts when none is open, or when the list type changes at or above
            // the base level, as with a randlist item after a seqlist.
            if (listStack.Count == 0 || (level <= listBaseLevel && listStack[0].Name != listName))
            {
                // A list belongs to the para before it.
                XElement container = Container();
                // The list goes into lastPara only while that para is still the container's last
                // child; otherwise an empty para is added to hold it.
                if (lastPara == null || lastPara != container.Elements().LastOrDefault())
                {
                    lastPara = new XElement("para");
                    container.Add(lastPara);
                }
                listStack.Clear();
                listStack.Add(new XElement(listName));
                lastPara.Add(listStack[0]);
                listBaseLevel = level;
            }
            // Levels deeper than the base count as nesting depth; levels shallower than the base
            // count as depth 0.
            int depth = Math.Max(0, level - listBaseLevel);
            while (listStack.Count - 1 > depth)
            {
                listStack.RemoveAt(listStack.Count - 1);
            }
            while (listStack.Count - 1 < depth && listStack.Last().Elements("item").Any())
            {
                XElement nested = new XElement(listName);
                listStack.Last().Elements("item").Last().Add(nested);
                listStack.Add(nested);
            }
            listStack.Last().Add(new XElement("item", inline));
        }

        /// <summary>
        /// Handles Safety paragraphs of legacy procedural modules. Notices go straight into
        /// safecond. List lines become items of the last list of that type in the last para of
        /// safecond, which is created on first use. The text is cleaned but gets no inline markup
        /// or emphasis.
        /// </summary>
        private void AddSafetyCondition(string style, Paragraph paragraph)
        {
            string text = paragraph.Range.Text;
            if (style == "S1000D WARNING" || style == "S1000D CAUTION" || style == "S1000D NOTE")
            {
                safecond.Add(Notices(style, text));
            }
            else if ((style == "S1000D RandList" || style == "S1000D NumberedList") && Clean(text) != "")
            {
                XElement para = safecond.Descendants("para").LastOrDefault();
                if (para == null)
                {
                    GlobalVars.valWindow.writeToWindow("Cannot add a list to Safety Conditions before a Warning, Caution or Note.", "fail");
                    return;
                }
                string listName = style == "S1000D RandList" ? "randlist" : "seqlist";
                // Reusing the last list of this type in that para makes consecutive lines one
                // list.
                XElement list = para.Elements(listName).LastOrDefault() ?? new XElement(listName);
                list.Add(new XElement("item", Clean(text)));
                if (list.Parent == null)
                {
                    para.Add(list);
                }
            }
        }

        #endregion

        #region Inline text and references

        /// <summary>
        /// The text as mixed content: text with the xref and refdm elements of its markup, and the
        /// number of a RefMarker in it. Any other text is escaped as text; with flags (see
        /// EmphasisFlags), its bold and italic stretches between the markup become emphasis.
        /// </summary>
        private List<object> ParseInline(string text, out string markerId, string flags = null)
        {
            markerId = null;
            List<object> nodes = new List<object>();
            int position = 0;
            // Text between matches is added with its own slice of flags, so flags must be exactly
            // as long as text.
            foreach (Match match in inlineTokens.Matches(text))
            {
                AddText(nodes, text.Substring(position, match.Index - position), flags == null ? null : flags.Substring(position, match.Index - position));
                position = match.Index + match.Length;
                // A RefMarker token adds no node; only its number is kept, and the last one wins
                // if there are several.
                if (match.Groups[1].Success)
                {
                    markerId = match.Groups[1].Value;
                    continue;
                }
                try
                {
                    // Markup that does not parse as XML is kept as literal text instead of failing
                    // the paragraph.
                    nodes.Add(XElement.Parse(match.Value));
                }
                catch
                {
                    AddText(nodes, match.Value);
                }
            }
            AddText(nodes, text.Substring(position), flags == null ? null : flags.Substring(position));
            // Leading and trailing spaces of the paragraph are dropped.
            if (nodes.Count > 0 && nodes[0] is XText)
            {
                ((XText)nodes[0]).Value = ((XText)nodes[0]).Value.TrimStart();
            }
            if (nodes.Count > 0 && nodes[nodes.Count - 1] is XText)
            {
                ((XText)nodes[nodes.Count - 1]).Value = ((XText)nodes[nodes.Count - 1]).Value.TrimEnd();
            }
            return nodes;
        }

        private static void AddText(List<object> nodes, string text)
        {
            // Cleaned without trimming, since spaces between nodes matter; an empty result adds no
            // node.
            text = Clean(text, false);
            if (text != "")
            {
                nodes.Add(new XText(text));
            }
        }

        /// <summary>
        /// One flag a character of the range's text when AutoConvertBoldAndItalic is set and the
        /// paragraph is partly bold or italic: '1' bold, '2' italic, '3' both, '0' neither. A
        /// paragraph bold or italic throughout (as its style makes titles, notices and legends)
        /// has no emphasis of its own: null.
        /// </summary>
        private static string EmphasisFlags(Range range)
        {
            if (!GlobalVars.AutoConvertBoldAndItalic)
            {
                return null;
            }
            // 9999999 is Word's wdUndefined: some characters have it, some not.
            bool bold = range.Font.Bold == 9999999;
            bool italic = range.Font.Italic == 9999999;
            if (!bold && !italic)
            {
                return null;
            }
            StringBuilder flags = new StringBuilder();
            // One step per document position. A position whose text is empty adds no flag, which
            // keeps flags as long as range.Text. -1 is Word's true, so a bold a followed by an
            // italic b gives 12.
            for (int p = range.Start; p < range.End; p++)
            {
                Range character = range.Document.Range(p, p + 1);
                // A property uniform over the paragraph adds nothing: if bold is mixed but italic
                // is on throughout, only bold is flagged.
                int flag = (bold && character.Font.Bold == -1 ? 1 : 0) + (italic && character.Font.Italic == -1 ? 2 : 0);
                flags.Append((char)('0' + flag), character.Text.Length);
            }
            return flags.ToString();
        }

        /// <summary>
        /// The text, with its stretches of one bold/italic flag other than '0' in 2.3 emphasis
        /// (emph em01 bold, em02 italic, nested for both). Spaces after a stretch are left out of
        /// it; they go with the next (as the whitespace-only text between two elements would be
        /// lost when XSLTConvert reloads the 4.2 file).
        /// </summary>
        private static void AddText(List<object> nodes, string text, string flags)
        {
            if (flags == null)
            {
                AddText(nodes, text);
                return;
            }
            int start = 0;
            while (start < text.Length)
            {
                char flag = ' ';
                int end = start;
                // Leading whitespace is taken before a flag is known. The first non-space
                // character sets the stretch's flag, and the stretch runs on through whitespace
                // and through characters with that flag.
                while (end < text.Length && (flag == ' ' || char.IsWhiteSpace(text[end]) || flags[end] == flag))
                {
                    if (flag == ' ' && !char.IsWhiteSpace(text[end]))
                    {
                        flag = flags[end];
                    }
                    end++;
                }
                // On ab cd with flags 11100, the scan stops at c with end 3. This loop then pulls
                // the space back out, so ab becomes em01 emphasis and the next stretch is the
                // plain text " cd".
                while (flag != ' ' && flag != '0' && char.IsWhiteSpace(text[end - 1]))
                {
                    end--;
                }
                string part = text.Substring(start, end - start);
                object emphasis = Clean(part, false);
                // Plain stretches, and emphasis that would hold only spaces, are added as ordinary
                // text.
                if (flag == ' ' || flag == '0' || ((string)emphasis).Trim() == "")
                {
                    AddText(nodes, part);
                }
                else
                {
                    // Italic (flag 2 or 3) wraps in em02, then bold (flag 1 or 3) wraps that in
                    // em01, so flag 3 gives em01 outside em02.
                    if (flag != '1')
                    {
                        emphasis = new XElement("emphasis", new XAttribute("emph", "em02"), emphasis);
                    }
                    if (flag != '2')
                    {
                        emphasis = new XElement("emphasis", new XAttribute("emph", "em01"), emphasis);
                    }
                    nodes.Add(emphasis);
                }
                start = end;
            }
        }

        private string TextWithControlMarkup(Range range, ref string flags)
        {
            string text = range.Text;
            int position = 0;
            // handled is the range of the last control replaced; controls within it are its nested
            // Name, Pnr and Qty parts, which AddResource has already read.
            Range handled = null;
            foreach (ContentControl cc in range.ContentControls)
            {
                // Name, Pnr and Qty belong to the resource control before them.
                if (handled != null && cc.Range.InRange(handled))
                {
                    continue;
                }
                string markup;
                try
                {
                    markup = ControlMarkup(cc);
                }
                catch (Exception ex)
                {
                    GlobalVars.valWindow.writeToWindow("Could not convert the " + cc.Title + " control: " + ex.Message, "fail");
                    continue;
                }
                string ccText = cc.Range.Text ?? "";
                // The control's text is searched for from position onward, so an earlier
                // occurrence of the same words, or text inside markup already inserted, is not
                // replaced. An empty control, or text that is not found, leaves the paragraph
                // unchanged.
                int index = ccText == "" ? -1 : text.IndexOf(ccText, position, StringComparison.Ordinal);
                if (markup == null || index < 0)
                {
                    continue;
                }
                text = text.Substring(0, index) + markup + text.Substring(index + ccText.Length);
                if (flags != null)
                {
                    // The flags for the markup are all 0, which keeps flags aligned with text and
                    // keeps markup out of emphasis.
                    flags = flags.Substring(0, index) + new string('0', markup.Length) + flags.Substring(index + ccText.Length);
                }
                position = index + markup.Length;
                handled = cc.Range;
            }
            return text;
        }

        /// <summary>
        /// The markup ContentControlConvertToXML writes for the control, or null to keep its text.
        /// </summary>
        private string ControlMarkup(ContentControl cc)
        {
            // Decided by Title first, then by Tag. null means the control's text stays as it is;
            // an empty string removes it.
            switch (cc.Title)
            {
                case "Fig Xref":
                    // A Tag with a comma has the target before it: A,fig-0003 gives target A and
                    // an xrefid of figureAttributeName followed by 0003. Without a comma the whole
                    // tag is the id.
                    string[] parts = (cc.Tag ?? "").Split(',');
                    return new XElement("xref", parts.Length > 1 ? new XAttribute("target", parts[0]) : null, new XAttribute("xidtype", "figure"),
                        new XAttribute("xrefid", parts[parts.Length - 1].Trim().Replace("fig-", GlobalVars.figureAttributeName))).ToString();
                case "Table Xref":
                    return new XElement("xref", new XAttribute("xidtype", "table"), new XAttribute("xrefid", cc.Tag ?? "")).ToString();
                case "RefDM":
                    // Written without formatting because the refdm pattern of inlineTokens does
                    // not cross line breaks, so indented output spread over several lines would
                    // not be recognised.
                    return RefDm(cc.PlaceholderText.Value).ToString(SaveOptions.DisableFormatting);
                case "StepRef":
                case "ParaRef":
                case "RefMarker":
                    int number;
                    // A marker whose text is not Ref_ followed by a number keeps its text. The
                    // number is padded to four digits, so Ref_7 gives 0007.
                    if (!int.TryParse(cc.PlaceholderText.Value.Replace("Ref_", ""), out number))
                    {
                        return null;
                    }
                    if (cc.Title == "RefMarker")
                    {
                        return "XIGNALref_" + number.ToString("0000") + "_SOLRAZO";
                    }
                    return new XElement("xref", new XAttribute("xidtype", cc.Title == "StepRef" ? "step" : "para"),
                        new XAttribute("xrefid", (GlobalVars.mode == "newProc" ? "stp-" : "par-") + number.ToString("0000"))).ToString();
                // DM Title and resource controls disappear from the text; resources are collected
                // into supeqli, supplyli and sparesli for prelreqs.
                case "DM Title":
                    return "";
                case "Support Equipment":
                    supeqli = AddResource(supeqli, "supeqli", "supequi", GlobalVars.supEquipAttributeName, GlobalVars.supequipNumberFormat, cc);
                    return "";
                case "Supply":
                    supplyli = AddResource(supplyli, "supplyli", "supply", GlobalVars.supplyAttributeName, GlobalVars.supplyNumberFormat, cc);
                    return "";
                case "Spare":
                    sparesli = AddResource(sparesli, "sparesli", "spare", GlobalVars.spareAttributeName, GlobalVars.spareNumberFormat, cc);
                    return "";
            }
            // Controls tagged Tool, Supply or Spare become xrefs whose id is the control's Title.
            switch (cc.Tag)
            {
                case "Tool":
                    return new XElement("xref", new XAttribute("xidtype", "supequip"), new XAttribute("xrefid", cc.Title ?? "")).ToString();
                case "Supply":
                    return new XElement("xref", new XAttribute("xidtype", "supply"), new XAttribute("xrefid", cc.Title ?? "")).ToString();
                case "Spare":
                    return new XElement("xref", new XAttribute("xidtype", "spares"), new XAttribute("xrefid", cc.Title ?? "")).ToString();
            }
            return null;
        }

        private static XElement RefDm(string dmc)
        {
            // "DMC-" followed by the 11 code fields, as ContentControlConvertToXML splits it.
            string[] fields = dmc.Split('-');
            // fields[0] is the DMC prefix and is skipped. A code with fewer than twelve fields
            // throws, which TextWithControlMarkup reports as a fail line.
            return new XElement("refdm", new XElement("avee", aveeNames.Select((name, i) => new XElement(name, fields[i + 1])).ToList()));
        }

        /// <summary>
        /// A legacy Support Equipment, Supply or Spare item from its nested Name, Pnr and Qty
        /// controls (the last one wins), numbered as ContentControlConvertToXML numbers them.
        /// </summary>
        private static XElement AddResource(XElement list, string listName, string itemName, string idBase, string numberFormat, ContentControl cc)
        {
            string nomen = "", pnr = "", qty = "";
            foreach (ContentControl inner in cc.Range.ContentControls)
            {
                switch (inner.Title)
                {
                    case "Name":
                        nomen = Clean(inner.Range.Text);
                        break;
                    case "Pnr":
                        pnr = Clean(inner.Range.Text);
                        break;
                    case "Qty":
                        qty = Clean(inner.Range.Text);
                        break;
                }
            }
            list = list ?? new XElement(listName);
            // Items are numbered by their position in the list. With numberFormat 0000, the third
            // item gets idBase followed by 0003; an empty format gives no padding.
            int number = list.Elements().Count() + 1;
            list.Add(new XElement(itemName, new XAttribute("id", idBase + number.ToString(new string('0', (numberFormat ?? "").Length))),
                new XElement("nomen", nomen), new XElement("identno", new XElement("mfc", "-"), new XElement("pnr", pnr)), new XElement("qty", qty)));
            return list;
        }

        /// <summary>
        /// Keeps the text XML can hold: tabs become spaces, Word's marks and other control
        /// characters go.
        /// </summary>
        private static string Clean(string text, bool trim = true)
        {
            StringBuilder clean = new StringBuilder();
            foreach (char c in text ?? "")
            {
                // Tab and manual line break become spaces. Carriage returns, cell marks and any
                // other character below space are dropped, and null gives an empty string.
                if (c == '\t' || c == '\v')
                {
                    clean.Append(' ');
                }
                else if (c >= ' ' && c != '\uFFFE' && c != '\uFFFF')
                {
                    clean.Append(c);
                }
            }
            return trim ? clean.ToString().Trim() : clean.ToString();
        }

        #endregion

        #region Tables and figures

        private void AddTable(Table table, bool legacy)
        {
            // Table ids count from 1 in each module, four digits after tableAttributeName. A Table
            // Title waiting from an earlier paragraph becomes this table's title and is used only
            // once.
            tableNumber++;
            XElement tableElement = new XElement("table", new XAttribute("id", GlobalVars.tableAttributeName + tableNumber.ToString("0000")));
            if (pendingTableTitle != null)
            {
                tableElement.Add(new XElement("title", pendingTableTitle));
                pendingTableTitle = null;
            }

            List<XElement> rows = new List<XElement>();
            List<InlineShape> pictures = new List<InlineShape>();
            int cols = 0;
            bool uneven = false;
            foreach (Row row in table.Rows)
            {
                XElement rowElement = new XElement("row");
                foreach (Cell cell in row.Cells)
                {
                    string markerId;
                    XElement entry = new XElement("entry");
                    string flags = EmphasisFlags(cell.Range);
                    string cellText = legacy ? TextWithControlMarkup(cell.Range, ref flags) : cell.Range.Text;
                    int offset = 0;
                    // Cell text ends in a paragraph mark and the cell mark, which are trimmed off.
                    // Each remaining paragraph becomes a para of the entry, with the flags cut in
                    // step and the offset skipping each carriage return.
                    foreach (string line in cellText.TrimEnd('\r', '\a').Split('\r'))
                    {
                        entry.Add(new XElement("para", ParseInline(line, out markerId, flags == null ? null : flags.Substring(offset, line.Length))));
                        offset += line.Length + 1;
                    }
                    rowElement.Add(entry);
                    // Pictures in cells are collected and become figures after the table, in the
                    // innermost container.
                    foreach (InlineShape shape in cell.Range.InlineShapes)
                    {
                        if (shape != null && (shape.Type == WdInlineShapeType.wdInlineShapePicture || shape.Type == WdInlineShapeType.wdInlineShapeEmbeddedOLEObject))
                        {
                            pictures.Add(shape);
                        }
                    }
                }
                // A row whose cell count differs from the widest row so far marks the table
                // uneven; cols ends as the widest row's count.
                uneven = uneven || (rows.Count > 0 && rowElement.Elements().Count() != cols);
                cols = Math.Max(cols, rowElement.Elements().Count());
                rows.Add(rowElement);
            }
            if (uneven)
            {
                GlobalVars.valWindow.writeToWindow("Table " + tableNumber + " has merged or missing cells; its cells are written as a flat grid.", "fail");
            }

            // Word's heading-row flag is not available here; the first row is taken as the
            // heading, as the project's own tables (resources, IPD) have it.
            XElement tgroup = new XElement("tgroup", new XAttribute("cols", cols));
            // A one-row table gets no thead: its only row is the body.
            if (rows.Count > 1)
            {
                tgroup.Add(new XElement("thead", rows[0]));
                rows.RemoveAt(0);
            }
            tgroup.Add(new XElement("tbody", rows));
            tableElement.Add(tgroup);
            Container().Add(tableElement);

            // A list after a table starts afresh.
            listStack.Clear();
            foreach (InlineShape shape in pictures)
            {
                AddFigure(shape);
            }
        }

        private void AddFigure(InlineShape shape)
        {
            figNumber++;
            listStack.Clear();
            // The Nth picture gets the module's Nth Figure Title, or an empty title when there are
            // fewer titles than pictures.
            string title = figNumber <= figureTitleList.Count ? figureTitleList[figNumber - 1] : "";
            string boardNumber = ExportGraphic(shape);
            lastFigure = new XElement("figure", new XAttribute("id", GlobalVars.figureAttributeName + figNumber.ToString("0000")),
                new XElement("title", title),
                new XElement("graphic", new XAttribute("boardno", boardNumber)));
            // Legends that came before the picture are moved into it.
            if (pendingLegends.Count > 0)
            {
                lastFigure.Add(new XElement("legend", pendingLegends));
                pendingLegends.Clear();
            }
            Container().Add(lastFigure);
        }

        /// <summary>
        /// Saves the picture as a PNG named after its ICN and declares its entity, as
        /// BuildIPDXML.GetGraphicsFromWordDoc does. The ICN number only moves on when a picture
        /// came off the clipboard.
        /// </summary>
        private string ExportGraphic(InlineShape shape)
        {
            // The ICN is built from the module's code fields and settings, with the current
            // sequence number padded to five digits, so 42 gives 00042.
            string boardNumber = "ICN-" + dm.modelic + "-" + dm.SDC + "-" + dm.system + dm.subSystem + dm.subSubSystem + dm.unit + "-" +
                GlobalVars.ICNshortCage + "-" + GlobalVars.origCage + "-" + boardSequenceNumber.ToString("00000") + "-" + GlobalVars.ICNformat2;
            GlobalVars.valWindow.writeToWindow("Building graphic entities...");
            // Clearing first means any image found on the clipboard afterwards came from this
            // copy.
            Clipboard.Clear();
            try
            {
                shape.Range.Select();
                shape.Application.Selection.Copy();
                if (Clipboard.ContainsImage())
                {
                    Image bitmapImage = Clipboard.GetImage();
                    string newFilename = Path.Combine(GlobalVars.pathToOutput, boardNumber + ".png");
                    // The counter moves on as soon as an image is obtained, whether or not the
                    // file is then written.
                    boardSequenceNumber++;
                    // An existing PNG is kept unless OverWritePreviosuBuilds is set; the entity is
                    // still declared below.
                    if (File.Exists(newFilename) && !GlobalVars.OverWritePreviosuBuilds)
                    {
                        GlobalVars.valWindow.writeToWindow("Figure already exists. Not saved: Figure " + figNumber.ToString());
                    }
                    else
                    {
                        try
                        {
                            if (File.Exists(newFilename))
                            {
                                File.Delete(newFilename);
                            }
                            bitmapImage.Save(newFilename, ImageFormat.Png);
                            GlobalVars.valWindow.writeToWindow("Saving Figure " + figNumber.ToString());
                            FileInfo fileInQuestion = new FileInfo(newFilename);
                            if (fileInQuestion.IsReadOnly)
                                fileInQuestion.IsReadOnly = false;
                        }
                        catch
                        {
                            GlobalVars.valWindow.writeToWindow("Failed to save Figure to Output folder: Figure " + figNumber.ToString(), "fail");
                        }
                    }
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

            // The reference to a CGM replacement is declared, the PNG is still exported.
            string notation = GlobalVars.ConvertGraphicRefsToCGM ? "cgm" : "png";
            // Declared even when no image was saved, so the figure always refers to the board
            // number it was given.
            graphicEntityList.Add("<!ENTITY " + boardNumber + " SYSTEM \"" + boardNumber + "." + notation + "\" NDATA " + notation + ">");
            return boardNumber;
        }

        #endregion

        #region Header and requirement structures

        private void writeHeaderData23(XDocument doc)
        {
            XElement idstatus = Child(doc.Root, "idstatus");
            // The eleven code fields fill the avee children in aveeNames order, trimmed.
            XElement avee = Child(idstatus, "dmaddres/dmc/avee");
            string[] code = Codes(dm);
            for (int i = 0; i < aveeNames.Length; i++)
            {
                Child(avee, aveeNames[i]).Value = (code[i] ?? "").Trim();
            }
            // The titles go through Clean, so a null title gives an empty element.
            Child(idstatus, "dmaddres/dmtitle/techname").Value = Clean(dm.techName);
            Child(idstatus, "dmaddres/dmtitle/infoname").Value = Clean(dm.infoName);
            Child(idstatus, "dmaddres/issno").SetAttributeValue("issno", GlobalVars.issue ?? "");
            Child(idstatus, "dmaddres/issno").SetAttributeValue("inwork", GlobalVars.inwork ?? "");
            XElement issdate = Child(idstatus, "dmaddres/issdate");
            issdate.SetAttributeValue("year", DateTime.Now.Year.ToString());
            issdate.SetAttributeValue("month", DateTime.Now.Month.ToString("00"));
            issdate.SetAttributeValue("day", DateTime.Now.Day.ToString("00"));
            Child(idstatus, "dmaddres/language").SetAttributeValue("language", GlobalVars.languageCode ?? "");
            Child(idstatus, "dmaddres/language").SetAttributeValue("country", GlobalVars.countryCode ?? "");
            Child(idstatus, "status/security").SetAttributeValue("class", GlobalVars.securityCode ?? "");
            Child(idstatus, "status/rpc").Value = GlobalVars.rpcCage ?? "";
            Child(idstatus, "status/orig").Value = GlobalVars.origCage ?? "";
            // Only a brexref that already holds an avee is filled, and its code fields are written
            // untrimmed.
            XElement brex = idstatus.Descendants("brexref").Descendants("avee").FirstOrDefault();
            if (brex != null && GlobalVars.BREX != null)
            {
                string[] brexCode = Codes(GlobalVars.BREX);
                for (int i = 0; i < aveeNames.Length; i++)
                {
                    Child(brex, aveeNames[i]).Value = brexCode[i] ?? "";
                }
            }
        }

        // The 11 code fields of a DM in order, with their 2.3 avee element and 4.x dmCode attribute names.
        private static readonly string[] aveeNames = { "modelic", "sdc", "chapnum", "section", "subsect", "subject", "discode", "discodev", "incode", "incodev", "itemloc" };
        private static readonly string[] dmCodeAttributes = { "modelIdentCode", "systemDiffCode", "systemCode", "subSystemCode", "subSubSystemCode", "assyCode", "disassyCode", "disassyCodeVariant", "infoCode", "infoCodeVariant", "itemLocationCode" };

        /// <summary>
        /// The order matches aveeNames and dmCodeAttributes index for index; changing one of the
        /// three means changing all of them.
        /// </summary>
        private static string[] Codes(DataModule m)
        {
            return new[] { m.modelic, m.SDC, m.system, m.subSystem, m.subSubSystem, m.unit, m.disassemblyCode, m.disassemblyCodeVariant, m.infoCode, m.infoCodeVariant, m.itemLocationCode };
        }

        private static void SetDmCode42(XElement dmCode, DataModule code)
        {
            string[] codes = Codes(code);
            for (int i = 0; i < dmCodeAttributes.Length; i++)
            {
                // Values are trimmed, and null becomes empty.
                dmCode.SetAttributeValue(dmCodeAttributes[i], (codes[i] ?? "").Trim());
            }
        }

        /// <summary>
        /// Puts the 4.x requirement structures built by the newProc pass into the transformed
        /// module, in place of the empty groups the XSLT wrote.
        /// </summary>
        private void Insert42Structures(XDocument doc42)
        {
            XElement prelreqs = doc42.Descendants("preliminaryRqmts").FirstOrDefault();
            if (prelreqs != null)
            {
                // A structure replaces the group of the same name in preliminaryRqmts only if that
                // group exists and the structure has children; a structure with a 2.3 root name
                // finds no 4.x group and is left alone.
                foreach (XElement structure in new[] { GlobalVars.RequiredConditionsStructure, GlobalVars.SupportEquipmentStructure, GlobalVars.SuppliesStructure, GlobalVars.SparesStructure, GlobalVars.SafetyConditionsStructure })
                {
                    XElement group = structure == null ? null : prelreqs.Element(structure.Name);
                    if (group != null && Pick(structure, structure.Name.LocalName) != null)
                    {
                        group.ReplaceWith(Pick(structure, structure.Name.LocalName));
                    }
                }
                // Persons have no placeholder group: reqPersons is added right after reqCondGroup,
                // and only when that group is present.
                XElement persons = Pick(GlobalVars.RequiredPersonsStructure, "reqPersons");
                if (persons != null && prelreqs.Element("reqCondGroup") != null)
                {
                    prelreqs.Element("reqCondGroup").AddAfterSelf(persons);
                }
            }
            // Only the first closeRqmts in the document is replaced.
            XElement closeUp = Pick(GlobalVars.CloseUpConditionsStructure, "closeRqmts");
            if (closeUp != null && doc42.Descendants("closeRqmts").Any())
            {
                doc42.Descendants("closeRqmts").First().ReplaceWith(closeUp);
            }
        }

        /// <summary>
        /// A copy of the structure, with Word's marks taken out of its text, when its root has
        /// the given name and it holds something.
        /// </summary>
        private static XElement Pick(XElement structure, string rootName)
        {
            // Rejects null, a root with another name, and a structure without child elements. The
            // copy leaves the GlobalVars structure unchanged, and every text node in it is cleaned
            // and trimmed.
            if (structure == null || structure.Name.LocalName != rootName || !structure.HasElements)
            {
                return null;
            }
            XElement copy = new XElement(structure);
            foreach (XText text in copy.DescendantNodes().OfType<XText>().ToList())
            {
                text.Value = Clean(text.Value);
            }
            return copy;
        }

        /// <summary>
        /// The element at a path of child names below the parent, created where missing.
        /// </summary>
        private static XElement Child(XElement parent, string path)
        {
            // Missing elements are appended as the parent's last child, so a shell lacking
            // dmaddres/issdate gets issdate added at the end of dmaddres.
            foreach (string name in path.Split('/'))
            {
                XElement child = parent.Element(name);
                if (child == null)
                {
                    child = new XElement(name);
                    parent.Add(child);
                }
                parent = child;
            }
            return parent;
        }

        #endregion
    }
}
