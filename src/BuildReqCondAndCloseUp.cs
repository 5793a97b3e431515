/*
 * Turns Word tables of required conditions and close-up requirements into S1000D XML elements,
 * choosing element names by GlobalVars.schemaName. BuildRequiredConditons and BuildCloseUp walk
 * the table rows after the header. From each row they read the condition text in the first cell
 * and, through checkForRefDM and getRefDM, an optional data module reference from a rich text
 * content control in the second cell. Each row with text goes to BuildRequiredConditonsXML or
 * BuildCloseUpXML, which create the root element on the first row and append to it afterwards,
 * using a counter to tell the two apart. The finished tree is handed to GlobalVars, and the root
 * and counter are reset so the next table starts a new tree. The refDM field is shared by both
 * table paths and holds the most recently parsed reference.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using System.Xml.Serialization;

namespace S1000Dconverter
{
    /// <summary>
    /// One instance keeps row state in its fields between calls, so a table's rows are fed in order
    /// through one object; the two public builders each have their own root, counter, text and flag
    /// fields and share only refDM.
    /// </summary>
    class BuildReqCondAndCloseUp
    {

        #region Global vars
        // Req Conds & Close Up
        private int reqConds = 0; // Used to know if we are building the <reqconds> element for the very first time
        /// <summary>
        /// Counts rows added to closeUpStructure; zero tells BuildCloseUpXML to create the root
        /// rather than append to it.
        /// </summary>
        private int closeUps = 0; // Used to know if we are building the <reqconds> element for the very first time
        /// <summary>
        /// Root being built for the current required conditions table; null again once its tree has
        /// been passed to GlobalVars.
        /// </summary>
        XElement reqCondStructure = null;
        XElement closeUpStructure = null;
        /// <summary>
        /// Text of the first cell of the row being read, with Word's cell end markers removed; an
        /// empty value makes the row be skipped.
        /// </summary>
        string reqCondText;
        string closeUpText;
        /// <summary>
        /// True when the current row's second cell produced a reference in refDM, which makes the
        /// XML builder wrap the text and a copy of refDM together.
        /// </summary>
        bool reqCondsHasDmRef = false;
        bool closeUpHasDmRef = false;
        XElement safety;
        /// <summary>
        /// Reference element for the current row, built by getRefDM in the schema's format; set to
        /// null when the second cell has no content controls or parsing fails.
        /// </summary>
        XElement refDM;
        #endregion

        #region Required Conditions Text

        //==============================================
        // Build Required Conditions structure
        //==============================================
        public void BuildRequiredConditons(Microsoft.Office.Interop.Word.Table reqCondTable)
        {
            // r counts rows from 1 so the header row can be skipped; c counts cells within a row
            // and picks which column is being read.
            int r = 0, c = 0;
            foreach (Microsoft.Office.Interop.Word.Row row in reqCondTable.Rows)
            {
                r++;
                c = 0;
                // Row 1 holds the column headings and gives no condition.
                if (r != 1)
                {
                    foreach (Microsoft.Office.Interop.Word.Cell cell in row.Cells)
                    {
                        c++;
                        // Only the first two columns are read; any further cells in the row are
                        // ignored.
                        switch (c)
                        {
                            case 1:
                                // Word ends cell text with a paragraph mark and an end-of-cell
                                // marker (\r and \a); trimming both leaves just the typed text, so
                                // a blank cell becomes an empty string.
                                reqCondText = cell.Range.Text.Trim('\r', '\a');
                                break;
                            case 2:
                                // See if this column contains any content controls
                                if (cell.Range.ContentControls.Count > 0)
                                {
                                    //Check to see if it houses a DM Ref
                                    reqCondsHasDmRef = checkForRefDM(cell.Range); // When it does call the getRefDM fundtion
                                }
                                else
                                {
                                    reqCondsHasDmRef = false;
                                    // Clearing refDM here keeps a reference from an earlier row
                                    // from being attached to this one.
                                    refDM = null;
                                }
                                break;
                        }
                    }

                    // Build the XML tag
                    if (reqCondText != string.Empty)
                    {
                        // Rows with empty text add nothing, even if their second cell holds a
                        // reference.
                        BuildRequiredConditonsXML(reqCondText);
                    }
                }
            }
            // Now add the Required Conditions elements to the DM XML
            if (reqCondStructure != null)
            {
                GlobalVars.RequiredConditionsStructure = reqCondStructure;
                // The reference is dropped here because GlobalVars now holds the tree, and the
                // counter starts again so that the next table builds a new root.
                reqCondStructure = null;  // Reset the variable to null for the next activity that might use this variable
                reqConds = 0;
            }
            else
            {
                // A table whose rows all had empty text clears any structure left in GlobalVars
                // from an earlier table.
                GlobalVars.RequiredConditionsStructure = null;
            }
        }

        // Build the required conditions XML
        private void BuildRequiredConditonsXML(string text)
        {
            // Set as a new element if this is the very first iteration of the required conditions
            if (reqConds == 0)
            {
                // The first row decides the root: reqconds for 1.9 and 2.3, reqCondGroup for 4.2
                // and 5.0. A schema name not listed here leaves the root unset.
                switch (GlobalVars.schemaName)
                {
                    case "S1000D 1.9 SGML":
                        // The 1.9 SGML form has no reference wrapper, so a reference found for the
                        // row is not written.
                        reqCondStructure = new XElement("reqconds", new XElement("reqcond", text));
                        break;
                    case "S1000D 2.3 XML":
                        if (reqCondsHasDmRef == true)
                        {
                            // new XElement(refDM) deep-copies the reference, so refDM can be
                            // replaced for the next row without moving a node already placed in
                            // this tree.
                            reqCondStructure = new XElement("reqconds", new XElement("reqcondm", new XElement("reqcond", text), new XElement(refDM)));
                        }
                        else
                        {
                            reqCondStructure = new XElement("reqconds", new XElement("reqcond", text));
                        }
                        break;
                    case "S1000D 4.2 XML":
                        if (reqCondsHasDmRef == true)
                        {
                            reqCondStructure = new XElement("reqCondGroup", new XElement("reqCondDm", new XElement("reqCond", text), new XElement(refDM)));
                        }
                        else
                        {
                            // Without a reference the 4.2 form still wraps the text, in
                            // reqCondNoRef, so each child of reqCondGroup is one of the two
                            // wrappers.
                            reqCondStructure = new XElement("reqCondGroup", new XElement("reqCondNoRef", new XElement("reqCond", text)));
                        }
                        break;
                    case "S1000D 5.0 XML":
                        if (reqCondsHasDmRef == true)
                        {
                            // 5.0 uses the same element names as 4.2.
                            reqCondStructure = new XElement("reqCondGroup", new XElement("reqCondDm", new XElement("reqCond", text), new XElement(refDM)));
                        }
                        else
                        {
                            reqCondStructure = new XElement("reqCondGroup", new XElement("reqCondNoRef", new XElement("reqCond", text)));
                        }
                        break;
                }
            }
            else
            {
                // Later rows are appended as direct children of the root made on the first row.
                // Example for 2.3: a row "Power off" with a reference and a row "Lock gear"
                // without give reqconds holding reqcondm(reqcond, refdm) followed by reqcond.
                switch (GlobalVars.schemaName)
                {
                    case "S1000D 1.9 SGML":
                        reqCondStructure.Add(new XElement("reqcond", text));
                        break;
                    case "S1000D 2.3 XML":
                        if (reqCondsHasDmRef == true)
                        {
                            reqCondStructure.Add(new XElement("reqcondm", new XElement("reqcond", text), new XElement(refDM)));
                        }
                        else
                        {
                            reqCondStructure.Add(new XElement("reqcond", text));
                        }
                        break;
                    case "S1000D 4.2 XML":
                        if (reqCondsHasDmRef == true)
                        {
                            reqCondStructure.Add(new XElement("reqCondDm", new XElement("reqCond", text), new XElement(refDM)));
                        }
                        else
                        {
                            reqCondStructure.Add(new XElement("reqCondNoRef", new XElement("reqCond", text)));
                        }
                        break;
                    case "S1000D 5.0 XML":
                        if (reqCondsHasDmRef == true)
                        {
                            reqCondStructure.Add(new XElement("reqCondDm", new XElement("reqCond", text), new XElement(refDM)));
                        }
                        else
                        {
                            reqCondStructure.Add(new XElement("reqCondNoRef", new XElement("reqCond", text)));
                        }
                        break;
                }
            }
            // Counting after the switch means the root branch runs once per table, until
            // BuildRequiredConditons resets the counter.
            reqConds++;  // Increment the reqConds counter
        }

        /// <summary>
        /// Reads the close-up table, the first table within range, the same way
        /// BuildRequiredConditons reads its table, and stores the result in
        /// GlobalVars.CloseUpConditionsStructure.
        /// </summary>
        public void BuildCloseUp(Microsoft.Office.Interop.Word.Range range)
        {
            int r = 0, c = 0;
            // Any exception, including a range holding no table, shows a message and skips the
            // assignment to GlobalVars; closeUpStructure and closeUps are then not reset, so the
            // next call adds to what was already built.
            try
            {
                // Word collections are 1-based, so Tables[1] is the first table in the range.
                foreach (Microsoft.Office.Interop.Word.Row row in range.Tables[1].Rows)
                {
                    r++;
                    c = 0;
                    // As in BuildRequiredConditons, row 1 is the header.
                    if (r != 1)
                    {
                        foreach (Microsoft.Office.Interop.Word.Cell cell in row.Cells)
                        {
                            c++;
                            switch (c)
                            {
                                case 1:
                                    closeUpText = cell.Range.Text.Trim('\r', '\a');
                                    break;
                                case 2:
                                    // See if this column contains any content controls
                                    if (cell.Range.ContentControls.Count > 0)
                                    {
                                        //Check to see if it houses a DM Ref
                                        closeUpHasDmRef = checkForRefDM(cell.Range); // When it does call the getRefDM fundtion
                                    }
                                    else
                                    {
                                        closeUpHasDmRef = false;
                                        // Clearing refDM prevents a reference from a previous row,
                                        // or from the required conditions table, from attaching to
                                        // this row.
                                        refDM = null;
                                    }
                                    break;
                            }
                        }

                        // Build the XML tag
                        if (closeUpText != string.Empty)
                        {
                            BuildCloseUpXML(closeUpText);
                        }
                    }
                }

                // Now add the close up elements to the DM XML
                if (closeUpStructure != null)
                {
                    GlobalVars.CloseUpConditionsStructure = closeUpStructure;
                    closeUpStructure = null;  // Reset the variable to null for the next activity that might use this variable
                    closeUps = 0;
                }
                else
                {
                    GlobalVars.CloseUpConditionsStructure = null;
                }

            }
            catch
            {
                MessageBox.Show("Could not find get Close Up table");
            }
        }

        /// <summary>
        /// Builds or extends the close-up tree for one row, keyed by the schema; there is no 1.9
        /// SGML case, so that schema produces no close-up structure and GlobalVars gets null.
        /// </summary>
        private void BuildCloseUpXML(string text)
        {
            if (closeUps == 0)
            {
                switch (GlobalVars.schemaName)
                {
                    // 2.3 reuses the required conditions element names, so the close-up root is
                    // also reqconds.
                    case "S1000D 2.3 XML":
                        if (closeUpHasDmRef == true)
                        {
                            closeUpStructure = new XElement("reqconds", new XElement("reqcondm", new XElement("reqcond", text), new XElement(refDM)));
                        }
                        else
                        {
                            closeUpStructure = new XElement("reqconds", new XElement("reqcond", text));
                        }
                        break;
                    case "S1000D 4.2 XML":
                        if (closeUpHasDmRef == true)
                        {
                            // 4.2 and 5.0 nest the group one level down, under closeRqmts, which
                            // is why later rows are added to the reqCondGroup descendant rather
                            // than to the root.
                            closeUpStructure = new XElement("closeRqmts", new XElement("reqCondGroup", new XElement("reqCondDm", new XElement("reqCond", text), new XElement(refDM))));
                        }
                        else
                        {
                            closeUpStructure = new XElement("closeRqmts", new XElement("reqCondGroup", new XElement("reqCondNoRef", new XElement("reqCond", text))));
                        }
                        break;
                    case "S1000D 5.0 XML":
                        if (closeUpHasDmRef == true)
                        {
                            closeUpStructure = new XElement("closeRqmts", new XElement("reqCondGroup", new XElement("reqCondDm", new XElement("reqCond", text), new XElement(refDM))));
                        }
                        else
                        {
                            closeUpStructure = new XElement("closeRqmts", new XElement("reqCondGroup", new XElement("reqCondNoRef", new XElement("reqCond", text))));
                        }
                        break;
                }
            }
            else
            {
                switch (GlobalVars.schemaName)
                {
                    case "S1000D 2.3 XML":
                        if (closeUpHasDmRef == true)
                        {
                            closeUpStructure.Add(new XElement("reqcondm", new XElement("reqcond", text), new XElement(refDM)));
                        }
                        else
                        {
                            closeUpStructure.Add(new XElement("reqcond", text));
                        }
                        break;
                    case "S1000D 4.2 XML":
                        if (closeUpHasDmRef == true)
                        {
                            // FirstOrDefault finds the reqCondGroup created on the first row, the
                            // only one in this tree, so every row lands in the same group.
                            closeUpStructure.Descendants("reqCondGroup").FirstOrDefault().Add(new XElement("reqCondDm", new XElement("reqCond", text), new XElement(refDM)));
                        }
                        else
                        {
                            closeUpStructure.Descendants("reqCondGroup").FirstOrDefault().Add(new XElement("reqCondNoRef", new XElement("reqCond", text)));
                        }
                        break;
                    case "S1000D 5.0 XML":
                        if (closeUpHasDmRef == true)
                        {
                            closeUpStructure.Descendants("reqCondGroup").FirstOrDefault().Add(new XElement("reqCondDm", new XElement("reqCond", text), new XElement(refDM)));
                        }
                        else
                        {
                            closeUpStructure.Descendants("reqCondGroup").FirstOrDefault().Add(new XElement("reqCondNoRef", new XElement("reqCond", text)));
                        }
                        break;
                }
            }
            // Incremented for every call so only the first row of a table creates the root.
            closeUps++;  // Increment the closeUps counter
        }
        #endregion

        #region Required Conditions and Close Up DM Ref

        // Method to check for and generate DM Ref when group conditions are defined
        private bool checkForRefDM(Microsoft.Office.Interop.Word.Range cell)
        {
            // Only the first rich text control in the cell is checked. A RefDM title returns true
            // when its reference is built, and any other title shows the warning and returns false.
            // Controls of other types are passed over, and a cell with no rich text control gives
            // false.
            foreach (Microsoft.Office.Interop.Word.ContentControl item in cell.ContentControls)
            {
                // Check if this Contentcontrol is a rich text control
                if (item.Type == WdContentControlType.wdContentControlRichText)
                {
                    // Check for the correct "Title" label
                    if (item.Title == "RefDM")
                    {
                        // The data module code is read from the control's placeholder text, not
                        // from its content; Value is the text of that placeholder building block.
                        string placeHolderText = item.PlaceholderText.Value;  // Grab the dmc from the Placeholder field
                        getRefDM(placeHolderText);  // Call the getRefDM
                        // The row has a reference only if getRefDM built one. When it failed and
                        // left refDM null, the row is built without a reference.
                        return refDM != null;
                    }
                    else
                    {
                        // A rich text control with another title counts as no reference, and this
                        // message is shown once for each such row.
                        MessageBox.Show("You can only insert a DM Reference in the second column of the Required Conditions and Close Up tables.\r\nAnythign else will be ignored.", "Warning");
                        return false;
                    }
                }
            }
            return false;
        }
        
        //=========================================
        // Get Dmc function
        //=========================================
        private void getRefDM(string dmc)
        {
            // Reset first so that on any failure refDM stays null, which checkForRefDM relies on
            // to report that no reference was built.
            refDM = null;
            try
            {
                DataModule dmCode = new DataModule();
                // Parts are taken by position after splitting on hyphens, and part 0 is skipped.
                // Example: "DMC-MOD-A-11-22-33-44-AA-A-040-A-D" gives modelic MOD, SDC A, system
                // 11, subSystem 22, subSubSystem 33, unit 44, disassemblyCode AA, its variant A,
                // infoCode 040, its variant A and itemLocationCode D. Fewer than 12 parts throws
                // at the first missing index and is caught below; extra parts are ignored.
                String[] code = dmc.Split('-');

                dmCode.modelic = code[1];
                dmCode.SDC = code[2];
                dmCode.system = code[3];
                dmCode.subSystem = code[4];
                dmCode.subSubSystem = code[5];
                dmCode.unit = code[6];
                dmCode.disassemblyCode = code[7];
                dmCode.disassemblyCodeVariant = code[8];
                dmCode.infoCode = code[9];
                dmCode.infoCodeVariant = code[10];
                dmCode.itemLocationCode = code[11];

                // Only 2.3 uses the refdm/avee form with one child element per code part; every
                // other schema name, including 1.9 SGML, gets dmRef with the parts as dmCode
                // attributes.
                if (GlobalVars.schemaName == "S1000D 2.3 XML")
                {
                    refDM = new XElement("refdm",
                        new XElement("avee",
                            new XElement("modelic", dmCode.modelic),
                            new XElement("sdc", dmCode.SDC),
                            new XElement("chapnum", dmCode.system),
                            new XElement("section", dmCode.subSystem),
                            new XElement("subsect", dmCode.subSubSystem),
                            new XElement("subject", dmCode.unit),
                            new XElement("discode", dmCode.disassemblyCode),
                            new XElement("discodev", dmCode.disassemblyCodeVariant),
                            new XElement("incode", dmCode.infoCode),
                            new XElement("incodev", dmCode.infoCodeVariant),
                            new XElement("itemloc", dmCode.itemLocationCode)
                            ));
                }
                else
                {
                    refDM = new XElement("dmRef",
                        new XElement("dmRefIdent",
                            new XElement("dmCode",
                            new XAttribute("modelIdentCode", dmCode.modelic),
                            new XAttribute("systemDiffCode", dmCode.SDC),
                            new XAttribute("systemCode", dmCode.system),
                            new XAttribute("subSystemCode", dmCode.subSystem),
                            new XAttribute("subSubSystemCode", dmCode.subSubSystem),
                            new XAttribute("assyCode", dmCode.unit),
                            new XAttribute("disassyCode", dmCode.disassemblyCode),
                            new XAttribute("disassyCodeVariant", dmCode.disassemblyCodeVariant),
                            new XAttribute("infoCode", dmCode.infoCode),
                            new XAttribute("infoCodeVariant", dmCode.infoCodeVariant),
                            new XAttribute("itemLocationCode", dmCode.itemLocationCode)
                            ))
                        );
                }
            }
            catch (Exception e)
            {
                // The exception text is shown and the method returns normally, leaving refDM null.
                MessageBox.Show("Could not insert a DM Reference (refDM). \n" + e.ToString());
            }
        }

        #endregion
    }
}
