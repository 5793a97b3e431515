/*
 * Converts the rich-text content controls in a Word range into S1000D markup in two ways.
 * Reference controls (figure, table, data module, step, paragraph and resource references) have
 * their text replaced in place by serialized xref or refdm markup, or by a delimited marker token.
 * Support equipment, supply, spare and safety controls are instead gathered into XElement trees
 * held in fields, with running counters that decide whether an entry opens its list or follows the
 * last one. At the end of convertContentControlsToXML the finished trees are handed to GlobalVars
 * and the fields are cleared. GlobalVars.schemaName picks the element names in every builder, and
 * the zero-padding formats must be prepared before any entry is numbered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Word;
using System.Xml.Linq;
using System.Windows.Forms;

namespace S1000Dconverter
{
    /// <summary>
    /// Keeps the per-conversion state in fields so that the helper methods can append to the trees
    /// the dispatcher created and read the counters it maintains. The trees and counters are shared
    /// across all controls handled in one call of convertContentControlsToXML.
    /// </summary>
    class ContentControlConvertToXML
    {
        /// <summary>
        /// Set once in the constructor to the add-in's active document; the conversion itself works
        /// only on the range passed to convertContentControlsToXML.
        /// </summary>
        private Document currentDocument;
        /// <summary>
        /// Support equipment tree, created on the first matching control of a call and set back to
        /// null after it is published to GlobalVars. In the 4.2/5.0 form the entries live under its
        /// supportEquipDescrGroup child rather than directly under the root.
        /// </summary>
        private XElement supeqli;
        /// <summary>
        /// Supply tree, built and published on the same pattern as supeqli; in the 4.2/5.0 form
        /// entries sit under supplyDescrGroup.
        /// </summary>
        private XElement supplyli;
        /// <summary>
        /// Spares tree, built and published on the same pattern as supeqli; in the 4.2/5.0 form
        /// entries sit under spareDescrGroup.
        /// </summary>
        private XElement sparesli;
        /// <summary>
        /// Safety conditions tree filled paragraph by paragraph by addSafetyConditions. Unlike the
        /// other three trees, it is published and cleared only when it holds some text.
        /// </summary>
        private XElement safety;

        /// <summary>
        /// Number of support equipment controls already handled in the current call. The add method
        /// reads it before the dispatcher increments it, so 0 means the entry must open the list,
        /// and a value n gives the new entry the id number n + 1.
        /// </summary>
        private int supEquiItems;
        /// <summary>
        /// Supply control count, used the same way as supEquiItems for position and id numbering.
        /// </summary>
        private int supplyItems;
        /// <summary>
        /// Spare control count, used the same way as supEquiItems for position and id numbering.
        /// </summary>
        private int sparesItems;
        /// <summary>
        /// Number of warning, caution and note paragraphs added in the current call. List
        /// paragraphs are attached only once this is non-zero, because they are nested inside one
        /// of those elements.
        /// </summary>
        private int safetyItems;
        /// <summary>
        /// Items in the current random list. It is reset to 0 when a list paragraph follows a
        /// paragraph of another style; the reset at the start of a conversion does not touch it.
        /// </summary>
        private int RandListItems;
        /// <summary>
        /// Items in the current numbered list, kept on the same rules as RandListItems.
        /// </summary>
        private int NumListItems;

        /// <summary>
        /// Zero-padding format strings for the three list id numbers, built from the lengths of the
        /// GlobalVars number formats by GetLeadingZeroStringLengths and passed to int.ToString.
        /// </summary>
        private string SEnumberFormat;
        private string supplyNumberFormat;
        private string spareNumberFormat;
        /// <summary>
        /// Placeholder text of the most recent RefDM control, passed straight on to insertXMLRefDM.
        /// </summary>
        private string dmc;
        /// <summary>
        /// Placeholder text of the most recent StepRef, ParaRef or RefMarker control, holding an
        /// identifier of the form Ref_ followed by a number.
        /// </summary>
        private string paraRefIdent;

        /// <summary>
        /// Walks the content controls of DM and dispatches each rich-text control on its Title,
        /// then, separately, on its Tag. The four list counters are reset first, so ids restart at
        /// 1 on every call. RandListItems and NumListItems are not reset here.
        /// </summary>
        public void convertContentControlsToXML(Range DM)
        {
            // When the 4.1 flag is set, the schema name is overwritten with the 4.2 string, so
            // every later switch in this class takes its 4.2/5.0 branches.
            if (GlobalVars.is41)
            { GlobalVars.schemaName = "S1000D 4.2 XML"; }

            supEquiItems = 0;
            sparesItems = 0;
            supplyItems = 0;
            safetyItems = 0;
            // Must run before the dispatch loop, because the add methods format their ids with the
            // strings it fills.
            GetLeadingZeroStringLengths();

            // With no controls the method returns without touching GlobalVars, so structures
            // published by an earlier call stay in place.
            if (DM.ContentControls.Count > 0)
            {
                foreach (ContentControl cc in DM.ContentControls)
                {
                    // Controls of any other type are skipped entirely, including the tag-based
                    // resource reference handled after the switch.
                    if (cc.Type == WdContentControlType.wdContentControlRichText)
                    {
                        // Title selects the handling in the switch. Tag carries extra data, such
                        // as figure or table ids, or the resource kind checked after the switch.
                        string title = cc.Title;
                        string tag = cc.Tag;
                        Range range = cc.Range;
                        switch (title)
                        {
                            // Figure and table references replace the control's text with xref
                            // markup built from the tag.
                            case "Fig Xref":
                                insertXMLfigureXref(range, tag);
                                break;
                            case "Table Xref":
                                insertXMLtableXref(range, tag);
                                break;
                            case "Support Equipment":
                                // The container is created once per call, on the first support
                                // equipment control, in the shape the schema needs. A schema name
                                // not listed leaves it null, and the add method then throws inside
                                // its try and reports the error.
                                if (supeqli == null)
                                {
                                    switch (GlobalVars.schemaName)
                                    {
                                        case "S1000D 1.9 SGML":
                                            supeqli = new XElement("supeqli");
                                            break;
                                        case "S1000D 2.3 XML":
                                            supeqli = new XElement("supeqli");
                                            break;
                                        case "S1000D 4.1 XML":
                                            supeqli = new XElement("reqSupportEquips",
                                                                    new XElement("supportEquipDescrGroup"));
                                            break;
                                        case "S1000D 4.2 XML":
                                        case "S1000D 5.0 XML":
                                            supeqli = new XElement("reqSupportEquips",
                                                                    new XElement("supportEquipDescrGroup"));
                                            break;
                                    }
                                }
                                // The split reads the nested Name, Pnr and Qty controls, so it
                                // must run before anything overwrites this control's range.
                                SplitSupportEquipment(range, tag, cc);
                                // Incremented after the split, so addSupportEquipment sees the
                                // count of controls before this one. It advances even when the
                                // control had no nested controls and no entry was added.
                                supEquiItems++;
                                break;
                            case "Supply":
                                // Supply container, created on the same lazy, schema-dependent
                                // pattern as the support equipment one.
                                if (supplyli == null)
                                {
                                    switch (GlobalVars.schemaName)
                                    {
                                        case "S1000D 1.9 SGML":
                                            supplyli = new XElement("supplyli");
                                            break;
                                        case "S1000D 2.3 XML":
                                            supplyli = new XElement("supplyli");
                                            break;
                                        case "S1000D 4.1 XML":
                                            supplyli = new XElement("reqSupplies",
                                                                    new XElement("supplyDescrGroup"));
                                            break;
                                        case "S1000D 4.2 XML":
                                        case "S1000D 5.0 XML":
                                            supplyli = new XElement("reqSupplies",
                                                                    new XElement("supplyDescrGroup"));
                                            break;
                                    }
                                }
                                SplitSupply(range, tag, cc);
                                // Incremented after SplitSupply for the same reason as
                                // supEquiItems: addSupply numbers and places the entry from the
                                // count before it.
                                supplyItems++;
                                break;
                            case "Spare":
                                // Spares container, created on the same lazy, schema-dependent
                                // pattern.
                                if (sparesli == null)
                                {
                                    switch (GlobalVars.schemaName)
                                    {
                                        case "S1000D 1.9 SGML":
                                            sparesli = new XElement("sparesli");
                                            break;
                                        case "S1000D 2.3 XML":
                                            sparesli = new XElement("sparesli");
                                            break;
                                        case "S1000D 4.1 XML":
                                            sparesli = new XElement("reqSpares",
                                                                            new XElement("spareDescrGroup"));
                                            break;
                                        case "S1000D 4.2 XML":
                                        case "S1000D 5.0 XML":
                                            sparesli = new XElement("reqSpares",
                                                                            new XElement("spareDescrGroup"));
                                            break;
                                    }
                                }
                                SplitSpare(range, tag, cc);
                                sparesItems++;
                                break;
                            case "Safety":
                                // Safety container. 1.9 and 2.3 add warnings directly under
                                // safecond, while 4.2/5.0 nest them under safetyRqmts.
                                if (safety == null)
                                {
                                    switch (GlobalVars.schemaName)
                                    {
                                        case "S1000D 1.9 SGML":
                                            safety = new XElement("safecond");
                                            break;
                                        case "S1000D 2.3 XML":
                                            safety = new XElement("safecond");
                                            break;
                                        case "S1000D 4.1 XML":
                                            safety = new XElement("reqSafety",
                                                                    new XElement("safetyRqmts"));
                                            break;
                                        case "S1000D 4.2 XML":
                                        case "S1000D 5.0 XML":
                                            safety = new XElement("reqSafety",
                                                                    new XElement("safetyRqmts"));
                                            break;
                                    }
                                }
                                // Every paragraph inside the safety control is classified by its
                                // paragraph style; several safety controls in one call all feed
                                // the same tree.
                                addSafetyConditions(range);
                                break;
                            case "RefDM":
                                // The data module code is read from the control's placeholder
                                // text, not from its visible content.
                                dmc = cc.PlaceholderText.Value;
                                insertXMLRefDM(range, dmc);
                                break;
                            case "StepRef":
                                // Step and paragraph references share one builder; the third
                                // argument becomes the xidtype attribute.
                                paraRefIdent = cc.PlaceholderText.Value;
                                insertXMLStepOrParaRef(range, paraRefIdent, "step");
                                break;
                            case "ParaRef":
                                paraRefIdent = cc.PlaceholderText.Value;
                                insertXMLStepOrParaRef(range, paraRefIdent, "para");
                                break;
                            case "RefMarker":
                                paraRefIdent = cc.PlaceholderText.Value;
                                // Reference markers write a plain text token instead of XML; see
                                // AddMarkupForAttributeRefID.
                                AddMarkupForAttributeRefID(range, paraRefIdent, "para");
                                break;
                        }
                        // Runs after the switch, so for a control that the switch already handled,
                        // this replaces whatever text the switch wrote or read. The control's
                        // title, not its tag, becomes the xrefid.
                        if (tag != null)
                        {
                            if (tag == "Tool" || tag == "Spare" || tag == "Supply")
                            {
                                insertXMLresourceRef(tag, title, range);
                            }
                        }
                    }
                }

                // Each finished tree is handed to GlobalVars and the field is nulled, so a second
                // call on this instance starts new trees instead of appending to the published
                // ones.
                if (supeqli != null)
                {
                    GlobalVars.SupportEquipmentStructure = supeqli;
                    supeqli = null;
                }
                if (supplyli != null)
                {
                    GlobalVars.SuppliesStructure = supplyli;
                    supplyli = null;
                }
                if (sparesli != null)
                {
                    GlobalVars.SparesStructure = sparesli;
                    sparesli = null;
                }
                if (safety != null)
                {
                    // A safety tree with empty text is neither published nor cleared. The field
                    // keeps it, so a later call on this instance adds to that same tree.
                    if (safety.Value != "")
                    {
                        GlobalVars.SafetyConditionsStructure = safety;
                        safety = null;
                    }
                }
            }
        }
        /// <summary>
        /// Gathers the text of the nested controls titled Name, Pnr and Qty and passes them to
        /// addSupportEquipment. A missing child leaves that value as an empty string. If a title
        /// repeats, the last control read wins.
        /// </summary>
        private void SplitSupportEquipment(Range range, string tag, ContentControl cc)
        {
            // Without nested controls no entry is built, although the caller still counts the
            // control.
            if (range.ContentControls.Count > 0)
            {
                string nomen = string.Empty;
                string pnr = string.Empty;
                string qty = string.Empty;
                foreach (ContentControl innerCC in range.ContentControls)
                {
                    switch (innerCC.Title)
                    {
                        case "Name":
                            nomen = innerCC.Range.Text;
                            break;
                        case "Pnr":
                            pnr = innerCC.Range.Text;
                            break;
                        case "Qty":
                            qty = innerCC.Range.Text;
                            break;
                    }
                }
                addSupportEquipment(nomen, pnr, qty);
            }
        }
        /// <summary>
        /// Same extraction as SplitSupportEquipment, feeding addSupply.
        /// </summary>
        private void SplitSupply(Range range, string tag, ContentControl cc)
        {
            if (range.ContentControls.Count > 0)
            {
                string nomen = string.Empty;
                string pnr = string.Empty;
                string qty = string.Empty;
                foreach (ContentControl innerCC in range.ContentControls)
                {
                    switch (innerCC.Title)
                    {
                        case "Name":
                            nomen = innerCC.Range.Text;
                            break;
                        case "Pnr":
                            pnr = innerCC.Range.Text;
                            break;
                        case "Qty":
                            qty = innerCC.Range.Text;
                            break;
                    }
                }
                addSupply(nomen, pnr, qty);
            }
        }
        /// <summary>
        /// Same extraction as SplitSupportEquipment, feeding addSpare.
        /// </summary>
        private void SplitSpare(Range range, string tag, ContentControl cc)
        {
            if (range.ContentControls.Count > 0)
            {
                string nomen = string.Empty;
                string pnr = string.Empty;
                string qty = string.Empty;
                foreach (ContentControl innerCC in range.ContentControls)
                {
                    switch (innerCC.Title)
                    {
                        case "Name":
                            nomen = innerCC.Range.Text;
                            break;
                        case "Pnr":
                            pnr = innerCC.Range.Text;
                            break;
                        case "Qty":
                            qty = innerCC.Range.Text;
                            break;
                    }
                }
                addSpare(nomen, pnr, qty);
            }
        }
        /// <summary>
        /// Builds one support equipment entry and places it in supeqli. The id is the GlobalVars
        /// prefix followed by the 1-based position padded with SEnumberFormat. For example, with a
        /// three-character number format and two earlier controls, supEquiItems is 2 and the number
        /// part is 003. The first entry becomes a child of the container or its group element.
        /// Later ones are inserted after the last existing entry, which keeps them in document
        /// order.
        /// </summary>
        private void addSupportEquipment(string nomen, string pnr, string qty)
        {
            string id = GlobalVars.supEquipAttributeName + (supEquiItems + 1).ToString(SEnumberFormat);

            try
            {
                // A count of 0 means no earlier support equipment control in this call, so there
                // is no sibling to follow and the entry is added as a child.
                if (supEquiItems == 0)
                {
                    switch (GlobalVars.schemaName)
                    {
                        // Here identno holds only the part number. The 2.3 form adds a dash as the
                        // manufacturer code, and the 4.2/5.0 form uses longer element names with
                        // the part number nested in partAndSerialNumber.
                        case "S1000D 1.9 SGML":
                            supeqli.Add(new XElement("supequi",
                                            new XAttribute("id", id),
                                            new XElement("nomen", nomen),
                                            new XElement("identno", new XElement("pnr", pnr)),
                                            new XElement("qty", qty)));
                            break;
                        case "S1000D 2.3 XML":
                            supeqli.Add(new XElement("supequi",
                                            new XAttribute("id", id),
                                            new XElement("nomen", nomen),
                                            new XElement("identno",
                                                                 new XElement("mfc", "-"), new XElement("pnr", pnr)),
                                            new XElement("qty", qty)));
                            break;
                        case "S1000D 4.2 XML":
                        case "S1000D 5.0 XML":
                            // Entries go into the supportEquipDescrGroup child made by the
                            // dispatcher; Element returns null if that child is absent, and the
                            // call then throws into the catch.
                            supeqli.Element("supportEquipDescrGroup").Add(new XElement("supportEquipDescr",
                                                        new XAttribute("id", id),
                                                        new XElement("name", nomen),
                                                        new XElement("identNumber", new XElement("manufacturerCode", "-"),
                                                        new XElement("partAndSerialNumber", new XElement("partNumber", pnr))),
                                                        new XElement("reqQuantity", qty)));
                            break;
                    }
                }
                else
                {
                    // Later entries are inserted after the last matching entry found anywhere
                    // under the container. If none exists, for example because the first control
                    // had no nested controls, LastOrDefault returns null, the call throws, and the
                    // catch reports the error.
                    switch (GlobalVars.schemaName)
                    {
                        case "S1000D 1.9 SGML":
                            supeqli.Descendants("supequi").LastOrDefault().AddAfterSelf(
                                                new XElement("supequi",
                                                new XAttribute("id", id),
                                                new XElement("nomen", nomen),
                                                new XElement("identno",
                                                                     new XElement("mfc", "-"), new XElement("pnr", pnr)),
                                                new XElement("qty", qty)));
                            break;
                        case "S1000D 2.3 XML":
                            supeqli.Descendants("supequi").LastOrDefault().AddAfterSelf(
                                                new XElement("supequi",
                                                new XAttribute("id", id),
                                                new XElement("nomen", nomen),
                                                new XElement("identno",
                                                                     new XElement("mfc", "-"),
                                                                     new XElement("pnr", pnr)),
                                                new XElement("qty", qty)));
                            break;
                        case "S1000D 4.2 XML":
                        case "S1000D 5.0 XML":
                            supeqli.Descendants("supportEquipDescr").LastOrDefault().AddAfterSelf(
                                                new XElement("supportEquipDescr",
                                                new XAttribute("id", id),
                                                new XElement("name", nomen),
                                                new XElement("identNumber", new XElement("manufacturerCode", "-"),
                                                new XElement("partAndSerialNumber", new XElement("partNumber", pnr))),
                                                new XElement("reqQuantity", qty)));
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                // The message shows the full exception text, including the stack trace.
                MessageBox.Show("Unable to add support equipment to Sup Equip List. \n" + ex.ToString());
            }
        }
        /// <summary>
        /// Same scheme as addSupportEquipment, using supplyNumberFormat for the padding and supply
        /// or supplyDescr elements. The first entry is a child of the container or its
        /// supplyDescrGroup; later ones follow the last entry.
        /// </summary>
        private void addSupply(string nomen, string pnr, string qty)
        {
            // Example: with a two-character supply number format and no earlier supply controls,
            // the number part of the id is 01.
            string id = GlobalVars.supplyAttributeName + (supplyItems + 1).ToString(supplyNumberFormat);
            try
            {
                if (supplyItems == 0)
                {
                    switch (GlobalVars.schemaName)
                    {
                        case "S1000D 1.9 SGML":
                            supplyli.Add(new XElement("supply",
                                                            new XAttribute("id", id),
                                                            new XElement("nomen", nomen),
                                                            new XElement("identno", new XElement("mfc", "-"), new XElement("pnr", pnr)),
                                                            new XElement("qty", qty)));
                            break;
                        case "S1000D 2.3 XML":
                            supplyli.Add(new XElement("supply",
                                            new XAttribute("id", id),
                                            new XElement("nomen", nomen),
                                            new XElement("identno",
                                                            new XElement("mfc", "-"), new XElement("pnr", pnr)),
                                            new XElement("qty", qty)));
                            break;
                        case "S1000D 4.2 XML":
                        case "S1000D 5.0 XML":
                            supplyli.Element("supplyDescrGroup").Add(new XElement("supplyDescr",
                                                            new XAttribute("id", id),
                                                            new XElement("name", nomen),
                                                            new XElement("identNumber", new XElement("manufacturerCode", "-"),
                                                            new XElement("partAndSerialNumber", new XElement("partNumber", pnr))),
                                                            new XElement("reqQuantity", qty)));
                            break;
                    }

                }
                else
                {
                    switch (GlobalVars.schemaName)
                    {
                        case "S1000D 1.9 SGML":
                            // Follows the last supply element under the container; a null result,
                            // for instance when no entry was built for the first control, throws
                            // and is caught below.
                            supplyli.Descendants("supply").LastOrDefault().AddAfterSelf(
                                                new XElement("supply",
                                                new XAttribute("id", id),
                                                new XElement("nomen", nomen),
                                                new XElement("identno",
                                                                     new XElement("mfc", "-"), new XElement("pnr", pnr)),
                                                new XElement("qty", qty)));
                            break;
                        case "S1000D 2.3 XML":
                            supplyli.Descendants("supply").LastOrDefault().AddAfterSelf(
                                                new XElement("supply",
                                                new XAttribute("id", id),
                                                new XElement("nomen", nomen),
                                                new XElement("identno",
                                                                     new XElement("mfc", "-"),
                                                                     new XElement("pnr", pnr)),
                                                new XElement("qty", qty)));
                            break;
                        case "S1000D 4.2 XML":
                        case "S1000D 5.0 XML":
                            supplyli.Descendants("supplyDescr").LastOrDefault().AddAfterSelf(
                                                new XElement("supplyDescr",
                                                new XAttribute("id", id),
                                                new XElement("name", nomen),
                                                new XElement("identNumber", new XElement("manufacturerCode", "-"),
                                                new XElement("partAndSerialNumber", new XElement("partNumber", pnr))),
                                                new XElement("reqQuantity", qty)));
                            break;
                    }
                }
            }
            catch
            {
                // Failures are reported without the exception details.
                MessageBox.Show("Unable to add supplies to Supply List.");
            }
        }
        /// <summary>
        /// Same scheme as addSupportEquipment, using spareNumberFormat for the padding and spare or
        /// spareDescr elements.
        /// </summary>
        private void addSpare(string nomen, string pnr, string qty)
        {
            string id = GlobalVars.spareAttributeName + (sparesItems + 1).ToString(spareNumberFormat);
            try
            {
                if (sparesItems == 0)
                {
                    switch (GlobalVars.schemaName)
                    {
                        case "S1000D 1.9 SGML":
                            sparesli.Add(new XElement("spare",
                                                            new XAttribute("id", id),
                                                            new XElement("nomen", nomen),
                                                            new XElement("identno", new XElement("mfc", "-"), new XElement("pnr", pnr)),
                                                            new XElement("qty", qty)));
                            break;
                        case "S1000D 2.3 XML":
                            sparesli.Add(new XElement("spare",
                                            new XAttribute("id", id),
                                            new XElement("nomen", nomen),
                                            new XElement("identno",
                                                            new XElement("mfc", "-"), new XElement("pnr", pnr)),
                                            new XElement("qty", qty)));
                            break;
                        case "S1000D 4.2 XML":
                        case "S1000D 5.0 XML":
                            sparesli.Element("spareDescrGroup").Add(new XElement("spareDescr",
                                                            new XAttribute("id", id),
                                                            new XElement("name", nomen),
                                                            new XElement("identNumber", new XElement("manufacturerCode", "-"),
                                                            new XElement("partAndSerialNumber", new XElement("partNumber", pnr))),
                                                            new XElement("reqQuantity", qty)));
                            break;
                    }

                }
                else
                {
                    switch (GlobalVars.schemaName)
                    {
                        case "S1000D 1.9 SGML":
                            // Follows the last spare element under the container; if there is
                            // none, the null result throws and the catch reports it.
                            sparesli.Descendants("spare").LastOrDefault().AddAfterSelf(
                                                new XElement("spare",
                                                new XAttribute("id", id),
                                                new XElement("nomen", nomen),
                                                new XElement("identno",
                                                                     new XElement("mfc", "-"), new XElement("pnr", pnr)),
                                                new XElement("qty", qty)));
                            break;
                        case "S1000D 2.3 XML":
                            sparesli.Descendants("spare").LastOrDefault().AddAfterSelf(
                                                new XElement("spare",
                                                new XAttribute("id", id),
                                                new XElement("nomen", nomen),
                                                new XElement("identno",
                                                                     new XElement("mfc", "-"),
                                                                     new XElement("pnr", pnr)),
                                                new XElement("qty", qty)));
                            break;
                        case "S1000D 4.2 XML":
                        case "S1000D 5.0 XML":
                            sparesli.Descendants("spareDescr").LastOrDefault().AddAfterSelf(
                                                new XElement("spareDescr",
                                                new XAttribute("id", id),
                                                new XElement("name", nomen),
                                                new XElement("identNumber", new XElement("manufacturerCode", "-"),
                                                new XElement("partAndSerialNumber", new XElement("partNumber", pnr))),
                                                new XElement("reqQuantity", qty)));
                            break;
                    }
                }
            }
            catch
            {
                // Failures are reported without the exception details.
                MessageBox.Show("Unable to add spares to spares List.");
            }
        }
        /// <summary>
        /// Turns each paragraph of a safety control, by its style, into a warning, caution, note or
        /// list item under safety. Paragraphs holding only the paragraph mark are skipped. For a
        /// list paragraph, the style of the nearest earlier paragraph not styled S1000D Ignore
        /// decides whether it continues a list or starts a new one. Although public, it relies on
        /// safety having been created by convertContentControlsToXML first.
        /// </summary>
        public void addSafetyConditions(Range range)
        {
            foreach (Paragraph paragraph in range.Paragraphs)
            {
                // get_Style returns an object that has to be cast to Style before its name can be
                // read.
                string currentStyle = ((Style)paragraph.get_Style()).NameLocal;
                string previousStyle;
                int counter;
                // Paragraph.Previous returns null at the start of the document, which leaves the
                // previous style empty.
                previousStyle = paragraph.Previous(1) == null ? string.Empty : ((Style)paragraph.Previous(1).get_Style()).NameLocal;
                // The walk back starts at the second previous paragraph because the first was just
                // read. Example: if the paragraph before is S1000D Ignore and the one before that
                // is S1000D RandList, previousStyle ends as S1000D RandList.
                counter = 2;
                // Stops at the first style that is not S1000D Ignore, or at the start of the
                // document, in which case previousStyle stays S1000D Ignore.
                while (previousStyle == "S1000D Ignore")
                {
                    if ((paragraph.Previous(counter)) == null)
                    {
                        break;
                    }
                    previousStyle = ((Style)paragraph.Previous(counter).get_Style()).NameLocal;
                    counter++;
                }
                int number;

                // A paragraph whose text is only the paragraph mark \r adds nothing and is not
                // counted.
                if (currentStyle == "S1000D WARNING")
                {
                    if (paragraph.Range.Text != "\r")
                    {
                        GlobalVars.valWindow.writeToWindow("Adding Warning to Safety Conditions");

                        number = 1;
                        // A manual line break inside a Word paragraph appears as \v in its text,
                        // and each piece becomes its own line. Example: "A\vB\r" splits into "A"
                        // and "B\r", so the paragraph mark stays on the last piece.
                        if (paragraph.Range.Text.Contains("\v"))
                        {
                            string[] paras = paragraph.Range.Text.Split('\v');
                            // number runs alongside i as the 1-based index of the piece, so only
                            // the first piece takes the number == 1 branch.
                            for (int i = 0; i < paras.Length; number++, i++)
                            {
                                string newPara = paras[i].Replace("\v", "");
                                // For 4.2, the first line opens a new warning and later lines are
                                // appended to that same warning. For 1.9 and 2.3, every line
                                // becomes a separate warning.
                                if (number == 1)
                                {
                                    switch (GlobalVars.schemaName)
                                    {
                                        case "S1000D 1.9 SGML":
                                        case "S1000D 2.3 XML":
                                            safety.Add(new XElement("warning",
                                                                    new XElement("para", newPara)));
                                            break;
                                        case "S1000D 4.2 XML":
                                        case "S1000D 5.0 XML":
                                            safety.Element("safetyRqmts").Add(new XElement("warning",
                                                                    new XElement("warningAndCautionPara", newPara)));
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (GlobalVars.schemaName)
                                    {
                                        case "S1000D 1.9 SGML":
                                        case "S1000D 2.3 XML":
                                            safety.Add(new XElement("warning",
                                                                    new XElement("para", newPara)));
                                            break;
                                        case "S1000D 4.2 XML":
                                        case "S1000D 5.0 XML":
                                            // Adds to the last warning anywhere under safety,
                                            // which is the one the first piece just created.
                                            safety.Descendants("warning").LastOrDefault().Add(new XElement("warningAndCautionPara", newPara));
                                            break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without line breaks the whole paragraph text, trailing paragraph
                            // mark included, becomes one warning.
                            switch (GlobalVars.schemaName)
                            {
                                case "S1000D 1.9 SGML":
                                    safety.Add(new XElement("warning",
                                                                    new XElement("para", paragraph.Range.Text)));
                                    break;
                                case "S1000D 2.3 XML":
                                    safety.Add(new XElement("warning",
                                                                    new XElement("para", paragraph.Range.Text)));
                                    break;
                                case "S1000D 4.2 XML":
                                case "S1000D 5.0 XML":
                                    safety.Element("safetyRqmts").Add(new XElement("warning",
                                                                    new XElement("warningAndCautionPara", paragraph.Range.Text)));
                                    break;
                            }
                        }
                        // Counted once per paragraph, however many pieces it had; list paragraphs
                        // later test this count.
                        safetyItems++;
                    }
                }
                else if (currentStyle == "S1000D CAUTION")
                {
                    // Same handling as for warnings, producing caution elements. In 4.2/5.0 the
                    // lines after the first are added to the caution just created.
                    if (paragraph.Range.Text != "\r")
                    {
                        GlobalVars.valWindow.writeToWindow("Adding Caution to Safety Conditions");
                        number = 1;
                        if (paragraph.Range.Text.Contains("\v"))
                        {
                            string[] paras = paragraph.Range.Text.Split('\v');
                            for (int i = 0; i < paras.Length; number++, i++)
                            {
                                string newPara = paras[i].Replace("\v", "");
                                if (number == 1)
                                {
                                    switch (GlobalVars.schemaName)
                                    {
                                        case "S1000D 1.9 SGML":
                                        case "S1000D 2.3 XML":
                                            safety.Add(new XElement("caution",
                                                                    new XElement("para", newPara)));
                                            break;
                                        case "S1000D 4.2 XML":
                                        case "S1000D 5.0 XML":
                                            safety.Element("safetyRqmts").Add(new XElement("caution",
                                                                    new XElement("warningAndCautionPara", newPara)));
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (GlobalVars.schemaName)
                                    {
                                        case "S1000D 1.9 SGML":
                                        case "S1000D 2.3 XML":
                                            safety.Add(new XElement("caution",
                                                                    new XElement("para", newPara)));
                                            break;
                                        case "S1000D 4.2 XML":
                                        case "S1000D 5.0 XML":
                                            // Adds to the last caution under safety, the one the
                                            // first piece of this paragraph created.
                                            safety.Descendants("caution").LastOrDefault().Add(new XElement("warningAndCautionPara", newPara));
                                            break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            switch (GlobalVars.schemaName)
                            {
                                case "S1000D 1.9 SGML":
                                    safety.Add(new XElement("caution",
                                                                    new XElement("para", paragraph.Range.Text)));
                                    break;
                                case "S1000D 2.3 XML":
                                    safety.Add(new XElement("caution",
                                                                    new XElement("para", paragraph.Range.Text)));
                                    break;
                                case "S1000D 4.2 XML":
                                case "S1000D 5.0 XML":
                                    safety.Element("safetyRqmts").Add(new XElement("caution",
                                                                    new XElement("warningAndCautionPara", paragraph.Range.Text)));
                                    break;
                            }
                        }
                        safetyItems++;
                    }
                }
                else if (currentStyle == "S1000D NOTE")
                {
                    // Same handling again for notes, which use para in 1.9/2.3 and notePara in
                    // 4.2/5.0.
                    if (paragraph.Range.Text != "\r")
                    {
                        GlobalVars.valWindow.writeToWindow("Adding Note to Safety Conditions");
                        number = 1;
                        if (paragraph.Range.Text.Contains("\v"))
                        {
                            string[] paras = paragraph.Range.Text.Split('\v');
                            for (int i = 0; i < paras.Length; number++, i++)
                            {
                                string newPara = paras[i].Replace("\v", "");
                                if (number == 1)
                                {
                                    switch (GlobalVars.schemaName)
                                    {
                                        case "S1000D 1.9 SGML":
                                        case "S1000D 2.3 XML":
                                            safety.Add(new XElement("note",
                                                                        new XElement("para", newPara)));
                                            break;
                                        case "S1000D 4.2 XML":
                                        case "S1000D 5.0 XML":
                                            safety.Element("safetyRqmts").Add(new XElement("note",
                                                                        new XElement("notePara", newPara)));
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (GlobalVars.schemaName)
                                    {
                                        case "S1000D 1.9 SGML":
                                        case "S1000D 2.3 XML":
                                            safety.Add(new XElement("note",
                                                                    new XElement("para", newPara)));
                                            break;
                                        case "S1000D 4.2 XML":
                                        case "S1000D 5.0 XML":
                                            // Adds to the last note under safety, the one the
                                            // first piece of this paragraph created.
                                            safety.Descendants("note").LastOrDefault().Add(new XElement("notePara", newPara));
                                            break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            switch (GlobalVars.schemaName)
                            {
                                case "S1000D 1.9 SGML":
                                    safety.Add(new XElement("note",
                                                                        new XElement("para", paragraph.Range.Text)));
                                    break;
                                case "S1000D 2.3 XML":
                                    safety.Add(new XElement("note",
                                                                        new XElement("para", paragraph.Range.Text)));
                                    break;
                                case "S1000D 4.2 XML":
                                case "S1000D 5.0 XML":
                                    safety.Element("safetyRqmts").Add(new XElement("note",
                                                                    new XElement("notePara", paragraph.Range.Text)));
                                    break;
                            }
                        }
                        safetyItems++;
                    }
                }
                else if (currentStyle == "S1000D RandList")
                {
                    if (paragraph.Range.Text != "\r")
                    {
                        // A list is attached only after a warning, caution or note has been added
                        // in this call, because it nests into the last of their paragraph
                        // elements.
                        if (safetyItems != 0)
                        {
                            // The first list paragraph creates the list element with one item.
                            // Later paragraphs add sibling items after the last item under safety.
                            // A paragraph of another style before it starts a new list.
                            if (previousStyle != currentStyle)
                            {
                                RandListItems = 0;
                            }
                            if (RandListItems == 0)
                            {
                                // Example: two RandList paragraphs after a warning give one
                                // randlist with two items inside that warning's paragraph element.
                                // A paragraph of another style between them makes the second
                                // paragraph start a new randlist.
                                AddRandListToSafetyCondition("randlist", "item", paragraph.Range.Text);
                                RandListItems++;
                            }
                            else
                            {
                                AddRandListToSafetyCondition("item", paragraph.Range.Text);
                            }
                        }
                        else
                        {
                            // Logged and dropped; nothing is thrown.
                            GlobalVars.valWindow.writeToWindow("Cannot add Randlist to Safety Conditions.");
                        }

                    }
                }
                else if (currentStyle == "S1000D NumberedList")
                {
                    if (paragraph.Range.Text != "\r")
                    {
                        // Lists need an earlier warning, caution or note for the same reason as
                        // the random list.
                        if (safetyItems != 0)
                        {
                            // Same pattern as the random list: the first paragraph creates a
                            // seqlist, and later ones follow the last item.
                            if (previousStyle != currentStyle)
                            {
                                NumListItems = 0;
                            }
                            if (NumListItems == 0)
                            {
                                // Builds a seqlist rather than a randlist; otherwise the path
                                // matches the random list.
                                AddNuberedListToSafetyCondition("seqlist", "item", paragraph.Range.Text);
                                NumListItems++;
                            }
                            else
                            {
                                AddNuberedListToSafetyCondition("item", paragraph.Range.Text);
                            }
                        }
                        else
                        {
                            // Logged and dropped; nothing is thrown.
                            GlobalVars.valWindow.writeToWindow("Cannot add NumberedList to Safety Conditions.");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Appends a new list (listElement) holding one item (itemElement) to the last "para" (2.3),
        /// "warningAndCautionPara" or "notePara" (4.2) element anywhere under safety. If none
        /// exists, the null result throws, and the error is logged to the validation window.
        /// </summary>
        private void AddRandListToSafetyCondition(string listElement, string itemElement, string text)
        {
            try
            {
                // Descendants come in document order, so the last match is the paragraph element
                // of the most recently added warning, caution or note. List items never carry
                // these names.
                safety.Descendants().LastOrDefault(e => e.Name == "para" || e.Name == "warningAndCautionPara" || e.Name == "notePara").Add(new XElement(listElement,
                                                                                new XElement(itemElement, text)));
            }
            catch (Exception)
            {
                GlobalVars.valWindow.writeToWindow("Cannot add Randlist to Safety Conditions.");
            }
        }
        /// <summary>
        /// Adds a sibling after the last item anywhere under safety. Both list kinds use item
        /// elements, so this can be an item of a more recently added seqlist.
        /// </summary>
        private void AddRandListToSafetyCondition(string itemElement, string text)
        {
            try
            {
                // With no item present, LastOrDefault returns null and the call throws into the
                // catch.
                safety.Descendants("item").LastOrDefault().AddAfterSelf(new XElement(itemElement, text));
            }
            catch (Exception)
            {
                GlobalVars.valWindow.writeToWindow("Cannot add Randlist to Safety Conditions.");
            }
        }
        /// <summary>
        /// Same placement as the three-argument random list overload; only the logged message
        /// differs.
        /// </summary>
        private void AddNuberedListToSafetyCondition(string listElement, string itemElement, string text)
        {
            try
            {
                // Targets the paragraph element of the latest warning, caution or note, exactly as
                // the random list version does.
                safety.Descendants().LastOrDefault(e => e.Name == "para" || e.Name == "warningAndCautionPara" || e.Name == "notePara").Add(new XElement(listElement,
                                                                                new XElement(itemElement, text)));
            }
            catch (Exception)
            {
                GlobalVars.valWindow.writeToWindow("Cannot add NumberedList to Safety Conditions.");
            }
        }
        /// <summary>
        /// Same as the two-argument random list overload; it follows the last item of either list
        /// kind.
        /// </summary>
        private void AddNuberedListToSafetyCondition(string itemElement, string text)
        {
            try
            {
                safety.Descendants("item").LastOrDefault().AddAfterSelf(new XElement(itemElement, text));
            }
            catch (Exception)
            {
                GlobalVars.valWindow.writeToWindow("Cannot add NumberedList to Safety Conditions.");
            }
        }
        /// <summary>
        /// A tag of the form "target, fig-N" gives an xref carrying a target attribute. Without a
        /// comma, only xidtype and xrefid are set. In both cases the fig- prefix is swapped for
        /// GlobalVars.figureAttributeName.
        /// </summary>
        private void insertXMLfigureXref(Range range, string tag)
        {
            try
            {
                string xref;
                if (tag.Contains(","))
                {
                    // Example: the tag "abc, fig-0003" splits into "abc" and " fig-0003"; the
                    // second part is trimmed and becomes the figure prefix followed by 0003.
                    // Anything after a second comma is ignored.
                    char[] delim = { ',' };
                    string[] breakUp = tag.Split(delim);
                    string target = breakUp[0];
                    string xrefid = breakUp[1].Trim().Replace("fig-", GlobalVars.figureAttributeName);
                    // The empty string content makes LINQ to XML write a start tag and an end tag
                    // instead of a self-closing element.
                    xref = (new XElement("xref", new XAttribute("target", target),
                                                                     new XAttribute("xidtype", "figure"),
                                                                     new XAttribute("xrefid", xrefid),
                                                                     string.Empty)).ToString();
                }
                else
                {
                    string xrefid = tag.Replace("fig-", GlobalVars.figureAttributeName);
                    xref = (new XElement("xref", new XAttribute("xidtype", "figure"),
                                                                     new XAttribute("xrefid", xrefid),
                                                                     string.Empty)).ToString();
                }
                // Assigning Range.Text replaces the control's contents with the markup as literal
                // text.
                range.Text = xref;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Could not insert Figure reference. \n" + ex.ToString());
            }
        }
        /// <summary>
        /// The whole tag is used as the xrefid, with no prefix change.
        /// </summary>
        private void insertXMLtableXref(Range range, string xrefid)
        {
            try
            {
                // Serialized with separate start and end tags because of the empty string content,
                // like the figure reference.
                string xref = (new XElement("xref", new XAttribute("xidtype", "table"),
                                                                     new XAttribute("xrefid", xrefid),
                                                                     string.Empty)).ToString();
                range.Text = xref;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Could not insert Table reference. \n" + ex.ToString());
            }
        }
        /// <summary>
        /// Splits the data module code on hyphens. The first field is not used, and fields 1 to 11
        /// fill the avee children in order. Fewer than twelve fields makes the indexing throw,
        /// which the catch reports; extra fields are ignored.
        /// </summary>
        private void insertXMLRefDM(Range range, string dmc)
        {
            try
            {
                // The DataModule instance only carries the split fields into the element builder.
                DataModule dataModule = new DataModule();
                char[] delim = { '-' };
                string[] dmcFields = dmc.Split(delim);
                dataModule.modelic = dmcFields[1];
                dataModule.SDC = dmcFields[2];
                dataModule.system = dmcFields[3];
                dataModule.subSystem = dmcFields[4];
                dataModule.subSubSystem = dmcFields[5];
                dataModule.unit = dmcFields[6];
                dataModule.disassemblyCode = dmcFields[7];
                dataModule.disassemblyCodeVariant = dmcFields[8];
                dataModule.infoCode = dmcFields[9];
                dataModule.infoCodeVariant = dmcFields[10];
                dataModule.itemLocationCode = dmcFields[11];

                string xref = (
                                    new XElement("refdm",
                                                new XElement("avee",
                                                new XElement("modelic", dataModule.modelic),
                                                new XElement("sdc", dataModule.SDC),
                                                new XElement("chapnum", dataModule.system),
                                                new XElement("section", dataModule.subSystem),
                                                new XElement("subsect", dataModule.subSubSystem),
                                                new XElement("subject", dataModule.unit),
                                                new XElement("discode", dataModule.disassemblyCode),
                                                new XElement("discodev", dataModule.disassemblyCodeVariant),
                                                new XElement("incode", dataModule.infoCode),
                                                new XElement("incodev", dataModule.infoCodeVariant),
                                                new XElement("itemloc", dataModule.itemLocationCode)))
                                ).ToString();
                // XElement.ToString indents with line breaks and spaces. Removing \r, \n and every
                // space flattens the markup to one line, and it also strips any space inside a
                // field value.
                range.Text = xref.Replace("\r", "").Replace("\n", "").Replace(" ", "");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Could not insert a DM Reference (refDM). \n" + ex.ToString());
            }
        }
        /// <summary>
        /// Maps the tag to an xidtype: Tool gives supequip, Supply gives supply and Spare gives
        /// spares. The control's title becomes the xrefid. Any other tag leaves the range
        /// unchanged, although the caller passes only these three.
        /// </summary>
        private void insertXMLresourceRef(string tag, string title, Range range)
        {
            try
            {
                string xref;
                switch (tag)
                {
                    case "Tool":
                        xref = (new XElement("xref", new XAttribute("xidtype", "supequip"),
                                                     new XAttribute("xrefid", title),
                                                     string.Empty)).ToString();
                        // Overwrites the control's text, so this must come after any step that
                        // reads it.
                        range.Text = xref;
                        break;
                    case "Supply":
                        xref = (new XElement("xref", new XAttribute("xidtype", "supply"),
                                                     new XAttribute("xrefid", title),
                                                     string.Empty)).ToString();
                        range.Text = xref;
                        break;
                    case "Spare":
                        xref = (new XElement("xref", new XAttribute("xidtype", "spares"),
                                                     new XAttribute("xrefid", title),
                                                     string.Empty)).ToString();
                        range.Text = xref;
                        break;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Could not insert resource reference. \n" + ex.ToString());
            }
        }
        /// <summary>
        /// Example: "Ref_12" loses its prefix, parses to 12 and is padded to "0012". In newProc
        /// mode the xrefid becomes stp-0012, otherwise par-0012. The type argument sets only
        /// xidtype, so in newProc mode a ParaRef also gets an stp- id.
        /// </summary>
        private void insertXMLStepOrParaRef(Range range, string xrefid, string type)
        {
            try
            {
                string xref;
                xrefid = xrefid.Replace("Ref_", "");
                // A value that is not an integer once Ref_ is removed throws here; the catch
                // reports it and the range keeps its text.
                int num = Int32.Parse(xrefid);
                // The four-digit padding does not truncate: 12345 stays 12345.
                xrefid = num.ToString("0000");
                if (GlobalVars.mode == "newProc")
                {
                    xref = (new XElement("xref", new XAttribute("xidtype", type),
                                                     new XAttribute("xrefid", "stp-" + xrefid),
                                                     string.Empty)).ToString();
                }
                else 
                {
                    xref = (new XElement("xref", new XAttribute("xidtype", type),
                                                     new XAttribute("xrefid", "par-" + xrefid),
                                                     string.Empty)).ToString();
                }
                range.Text = xref;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Could not insert Paragraph reference. \n" + ex.ToString());
            }
        }
        /// <summary>
        /// A non-numeric id makes Int32.Parse throw, which is reported by the catch.
        /// </summary>
        private void AddMarkupForAttributeRefID(Range range, string id, string type)
        {
            try
            {
                // Same prefix removal, parsing and padding as insertXMLStepOrParaRef.
                id = id.Replace("Ref_", "");
                int num = Int32.Parse(id);
                id = num.ToString("0000");
                // Writes a delimited marker text in place of the control, with the same four-digit
                // padding. For example, "Ref_7" becomes "XIGNALref_0007_SOLRAZO".
                range.Text = "XIGNALref_" + id + "_SOLRAZO";
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Could not insert Paragraph reference marker. \n" + ex.ToString());
            }
        }

        /// <summary>
        /// Turns the length of each GlobalVars number format into a zero pattern of that length.
        /// For example, a five-character format gives "00000", so id number 7 prints as 00007.
        /// Because this runs at the start of every conversion, changes to the GlobalVars formats
        /// take effect on the next call.
        /// </summary>
        private void GetLeadingZeroStringLengths()
        {
            SEnumberFormat = ConvertStringLengthToZeros(GlobalVars.supequipNumberFormat.Length.ToString());
            supplyNumberFormat = ConvertStringLengthToZeros(GlobalVars.supplyNumberFormat.Length.ToString());
            spareNumberFormat = ConvertStringLengthToZeros(GlobalVars.spareNumberFormat.Length.ToString());
        }
        /// <summary>
        /// Takes the length as text and maps 1 to 6 to that many zeros; any other length returns an
        /// empty string.
        /// </summary>
        private string ConvertStringLengthToZeros(string stringLength)
        {
            string zeros = string.Empty;

            switch (stringLength)
            {
                case "1":
                    zeros = "0";
                    break;
                case "2":
                    zeros = "00";
                    break;
                case "3":
                    zeros = "000";
                    break;
                case "4":
                    zeros = "0000";
                    break;
                case "5":
                    zeros = "00000";
                    break;
                case "6":
                    zeros = "000000";
                    break;
            }
            return zeros;
        }

        public ContentControlConvertToXML()
        {
            // Reads the active document through the add-in's application object when the instance
            // is created, not when a conversion runs.
            currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
        }
    }
}
