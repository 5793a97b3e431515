/*
 * Turns four Word tables (required persons, support equipment, supplies and spares) into S1000D
 * list elements named after GlobalVars.schemaName. Each public Build method walks one table, skips
 * its header row, reads the first five cells of each row and passes the rows it keeps to a private
 * builder. The builder creates the list root in a field on first use and appends one item per
 * call; a per-list counter picks between the first add and add-after-last, and numbers the
 * parts-list ids. When a table is done, the root is stored in a GlobalVars property and the field
 * is cleared. The constructor sets up the zero-padding formats those ids need.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace S1000Dconverter
{
    
    /// <summary>
    /// One instance can build all four lists, because each list has its own root field and counter.
    /// The public Build methods hand their result to GlobalVars rather than returning it.
    /// </summary>
    internal class BuildResourcesXML
    {
        /// <summary>
        /// Number of items added to the support equipment list being built. Zero means the next
        /// item goes straight into the root or its group; otherwise it is placed after the last
        /// item. The count plus one is the number in the next id.
        /// </summary>
        private int supEquiItems;
        /// <summary>
        /// Same role as supEquiItems, for the supply list. It is reset at the start of each
        /// BuildSupplyStructure call.
        /// </summary>
        private int supplyItems;
        /// <summary>
        /// Same role as supEquiItems, for the spares list. It is reset at the start of each
        /// BuildSparesStructure call.
        /// </summary>
        private int sparesItems;
        /// <summary>
        /// Only chooses between the first add and add-after-last for person entries. Persons get no
        /// id, so it never feeds a number.
        /// </summary>
        private int reqPersItems;
        /// <summary>
        /// Root of the support equipment list under construction. It is null between tables and is
        /// created by BuildSupEquipXML on the first row that is kept.
        /// </summary>
        private XElement supeqli;
        private XElement supplyli;
        private XElement sparesli;
        /// <summary>
        /// Root of the required persons list. Unlike the other three roots, it is not cleared when
        /// BuildRequiredPersons starts, only after a table has produced something.
        /// </summary>
        private XElement reqPersonsli;
        /// <summary>
        /// Custom numeric format made only of zeros, such as "000", which pads the support
        /// equipment id number to a fixed minimum width. Set by GetLeadingZeroStringLengths.
        /// </summary>
        private string SEnumberFormat;
        private string supplyNumberFormat;
        private string spareNumberFormat;
        /// <summary>
        /// The Word document that is active when the instance is created.
        /// </summary>
        Microsoft.Office.Interop.Word.Document document;

        public BuildResourcesXML()
        {
            // Captured once, so a later switch of the active document does not change this field.
            document = Globals.ThisAddIn.Application.ActiveDocument;


            // When is41 is set, the schema name is forced to the 4.2 XML value, whatever it held
            // before. Every later switch on schemaName then takes the 4.2 branches.
            if (GlobalVars.is41 == true)
            {
                GlobalVars.schemaName = "S1000D 4.2 XML";
            }

            // This must run before any Build method, because every id built later is formatted
            // with the three strings it sets.
            GetLeadingZeroStringLengths();
        }

        /// <summary>
        /// Reads a required persons table whose columns are person, category, skill level,
        /// estimated time and time unit. It builds one person entry per kept row and leaves the
        /// finished list in GlobalVars.RequiredPersonsStructure.
        /// </summary>
        public void BuildRequiredPersons(Microsoft.Office.Interop.Word.Table requiredPersonsTable)
        {
            int rowCount = 0;
            int colCount;
            // Rows are counted from 1 so the header can be recognised by its position rather than
            // by its content.
            foreach (Microsoft.Office.Interop.Word.Row row in requiredPersonsTable.Rows)
            {
                string person = string.Empty;
                string personCategory = string.Empty;
                string skillLevel = string.Empty;
                string estTime = string.Empty;
                string unitTime = string.Empty;
                rowCount++;
                // The column counter restarts on each row. A row with fewer than five cells leaves
                // the missing values empty, and any cell after the fifth is ignored.
                colCount = 0;
                // Row 1 holds the column headings and is never turned into XML.
                if (rowCount != 1)
                {
                    foreach (Microsoft.Office.Interop.Word.Cell cell in row.Cells)
                    {
                        colCount++;
                        switch (colCount)
                        {
                            case 1:
                                // The person is picked from a combo box content control. A cell
                                // without one yields an empty string.
                                person = GetContentControlValue(cell);
                                // Word ends cell text with a carriage return and the character 7
                                // end-of-cell mark. TrimEnd strips any trailing run of both, so
                                // "Man A\r\a" becomes "Man A".
                                person = person.TrimEnd('\r', (char)7);
                                // "Man A" becomes "A". Any other text passes through unchanged
                                // into the man attribute.
                                person = GetLetterCodeForPerson(person);
                                break;
                            case 2:
                                // The category is kept as the chosen combo box text; no code
                                // lookup is applied.
                                personCategory = GetContentControlValue(cell);
                                personCategory = personCategory.TrimEnd('\r', (char)7);
                                break;
                            case 3:
                                skillLevel = GetContentControlValue(cell);
                                skillLevel = skillLevel.TrimEnd('\r', (char)7);
                                // "Basic", "Intermediate" and "Advanced" become sk01 to sk03.
                                // Anything else, including an empty cell or the unpicked
                                // placeholder, becomes sk04.
                                skillLevel = GetSkillCodeForPerson(skillLevel);
                                break;
                            case 4:
                                // Time and unit are read as plain cell text, not from content
                                // controls, and are trimmed the same way.
                                estTime = cell.Range.Text;
                                estTime = estTime.TrimEnd('\r', (char)7);
                                break;
                            case 5:
                                unitTime = cell.Range.Text;
                                unitTime = unitTime.TrimEnd('\r', (char)7);
                                break;
                        }
                    }

                    // "Choose an item." is the text a combo box shows before a choice is made, so
                    // rows with no person picked are skipped. A cell with no combo box gives an
                    // empty person, which does not match this text, so that row is still built
                    // with an empty man value.
                    if (person != "Choose an item.")
                    {
                        BuildReqPersonsXML(person, personCategory, skillLevel, estTime, unitTime);
                    }
                }
            }
            // The built element is handed to the global, the field is cleared and the counter
            // starts again, so the next call creates a fresh root instead of appending to this one.
            if (reqPersonsli != null)
            {
                GlobalVars.RequiredPersonsStructure = reqPersonsli;
                reqPersonsli = null;
                reqPersItems = 0;
            }
        }

        /// <summary>
        /// S1000D 2.3
        ///   <reqpers>
        ///   <!-- the required personnel for the procedure, per person -->
        ///   <person man="A">
        ///     <!--put the category # in the 'category' attribute-->
        ///      <perscat category="1" element="1"/>
        ///     <!--put the skill level code in the 'skill' attribute-->
        ///        <perskill skill="sk01" element="Apprentice"/>
        ///      <esttime element="60 minutes"/>
        ///  </person>
        ///</reqpers>

        /// 4.2
        /// <reqPersons>
        ///  <person man="A">
        ///    <personCategory personCategoryCode="personCategoryCode">person category</personCategory>
        ///    <personSkill skillLevelCode="skillLevelCode">skill level</personSkill>
        ///    <estimatedTime unitOfMeasure="second">60</estimatedTime>
        ///  </person>
        ///</reqPersons>
        /// </summary>
        private void BuildReqPersonsXML(string person, string cat, string skillLevel, string estTime, string unitTime)
        {
            // The root is created on the first person of a table and reused for the rest.
            // BuildRequiredPersons clears it afterwards.
            if (reqPersonsli == null)
            {
                // 2.3 uses the reqpers root; 4.2 and 5.0 share reqPersons. For any other schema
                // name the root stays null, and the item switch below also falls to default, so
                // nothing is added.
                switch (GlobalVars.schemaName)
                {
                    case "S1000D 2.3 XML":
                        reqPersonsli = new XElement("reqpers");
                        break;
                    case "S1000D 4.2 XML":
                        reqPersonsli = new XElement("reqPersons");
                        break;
                    case "S1000D 5.0 XML":
                        reqPersonsli = new XElement("reqPersons");
                        break;
                    default:
                        break;
                }
            }
            try
            {
                // The first person is added directly to the root. Later ones are placed after the
                // last existing person.
                if (reqPersItems == 0)
                {
                    switch (GlobalVars.schemaName)
                    {
                        case "S1000D 2.3 XML":
                            // 2.3 layout: category and skill go into attributes, and time and unit
                            // are joined with a space, so "60" and "minutes" give the text "60
                            // minutes".
                            reqPersonsli.Add(
                                   new XElement("person",
                                        new XAttribute("man", person),
                                        new XElement("perscat", new XAttribute("category", cat)),    //category
                                        new XElement("perskill", new XAttribute("skill", skillLevel)), //skill level
                                        new XElement("esttime", estTime + " " + unitTime)   //time required
                                    )
                                );
                            break;
                        case "S1000D 4.2 XML":
                            // 4.2 layout: the unit becomes the unitOfMeasure attribute and the
                            // time number is the element content, so "60" with "second" gives
                            // unitOfMeasure="second" and text 60.
                            reqPersonsli.Add(
                                    new XElement("person",
                                        new XAttribute("man", person),
                                        new XElement("personCategory", new XAttribute("personCategoryCode", cat)),    //category
                                        new XElement("personSkill", new XAttribute("skillLevelCode", skillLevel)), //skill level
                                        new XElement("estimatedTime",
                                            new XAttribute("unitOfMeasure", unitTime), estTime)   //time required
                                    )
                                );
                            break;
                        case "S1000D 5.0 XML":
                            // 5.0 builds exactly the same person shape as 4.2.
                            reqPersonsli.Add(
                                   new XElement("person",
                                       new XAttribute("man", person),
                                       new XElement("personCategory", new XAttribute("personCategoryCode", cat)),    //category
                                       new XElement("personSkill", new XAttribute("skillLevelCode", skillLevel)), //skill level
                                       new XElement("estimatedTime",
                                           new XAttribute("unitOfMeasure", unitTime), estTime)   //time required
                                   )
                               );
                            break;
                        default:
                            break;
                    }

                    // The counter rises even when the schema fell to default and nothing was
                    // added.
                    reqPersItems++;
                }
                else
                {
                    switch (GlobalVars.schemaName)
                    {
                        case "S1000D 2.3 XML":
                            // Every person is a direct child of the root, so inserting after the
                            // last one keeps the entries in table order, just as Add would.
                            reqPersonsli.Descendants("person").LastOrDefault().AddAfterSelf(
                                    new XElement("person",
                                        new XAttribute("man", person),
                                        new XElement("perscat", new XAttribute("category", cat)),    //category
                                        new XElement("perskill", new XAttribute("skill", skillLevel)), //skill level
                                        new XElement("esttime", estTime + " " + unitTime)   //time required
                                    )
                                );
                            break;
                        case "S1000D 4.2 XML":
                            reqPersonsli.Descendants("person").LastOrDefault().AddAfterSelf(
                                    new XElement("person",
                                        new XAttribute("man", person),
                                        new XElement("personCategory", new XAttribute("personCategoryCode", cat)),    //category
                                        new XElement("personSkill", new XAttribute("skillLevelCode", skillLevel)), //skill level
                                        new XElement("estimatedTime",
                                            new XAttribute("unitOfMeasure", unitTime), estTime)   //time required
                                    )
                                );
                            break;
                        case "S1000D 5.0 XML":
                            reqPersonsli.Descendants("person").LastOrDefault().AddAfterSelf(
                                     new XElement("person",
                                         new XAttribute("man", person),
                                         new XElement("personCategory", new XAttribute("personCategoryCode", cat)),    //category
                                         new XElement("personSkill", new XAttribute("skillLevelCode", skillLevel)), //skill level
                                         new XElement("estimatedTime",
                                             new XAttribute("unitOfMeasure", unitTime), estTime)   //time required
                                     )
                                 );
                            break;
                        default:
                            break;
                    }

                    // Counting after the insert means a row whose insert throws does not advance
                    // the counter.
                    reqPersItems++;
                }
            }
            catch (Exception e)
            {
                // Any exception while building a person is shown with its full text in a message
                // box. That row is then dropped and building continues with the next row.
                MessageBox.Show("Unable to add support equipment to Support Equipment List. \n" + e.ToString());
            }
        }

        /// <summary>
        /// Returns the text of a combo box content control in the cell, or an empty string when the
        /// cell has none. Callers trim the result themselves.
        /// </summary>
        private string GetContentControlValue(Microsoft.Office.Interop.Word.Cell cell)
        {
            string strValue = string.Empty;
            // Cells without content controls return the empty string at once.
            if (cell.Range.ContentControls.Count > 0)
            {
                // The loop does not stop at the first match, so when a cell holds several combo
                // boxes the last one's text wins.
                foreach (Microsoft.Office.Interop.Word.ContentControl contentControl in cell.Range.ContentControls)
                {
                    // Only combo box controls are read. Drop-down lists, plain text controls and
                    // other types leave the value unchanged.
                    if (contentControl.Type == Microsoft.Office.Interop.Word.WdContentControlType.wdContentControlComboBox)
                    {
                        // Guards against a null Range.Text so callers can always call TrimEnd on
                        // the result.
                        if (contentControl.Range.Text == null)
                        {
                            strValue = string.Empty;
                        }
                        else
                        {
                            strValue = contentControl.Range.Text;
                        }
                    }
                }
            }
            return strValue;
        }

        /// <summary>
        /// Maps the three "Man X" choices to their single letter. Any other input, including an
        /// empty string, is returned as given.
        /// </summary>
        private string GetLetterCodeForPerson(string person)
        {
            switch (person)
            {
                case "Man A":
                    person = "A";
                    break;
                case "Man B":
                    person = "B";
                    break;
                case "Man C":
                    person = "C";
                    break;
                default:
                    break;
            }
            return person;
        }

        /// <summary>
        /// Maps the three named skill levels to sk01, sk02 and sk03. Every other value falls to
        /// sk04, so the output is always one of those four codes.
        /// </summary>
        private string GetSkillCodeForPerson(string skillLevel)
        {
            switch (skillLevel)
            {
                case "Basic":
                    skillLevel = "sk01";
                    break;
                case "Intermediate":
                    skillLevel = "sk02";
                    break;
                case "Advanced":
                    skillLevel = "sk03";
                    break;
                default:
                    skillLevel = "sk04";
                    break;
            }
            return skillLevel;
        }

        //    4.2
        //<reqSupportEquips>
        //  <supportEquipDescrGroup>
        //    <supportEquipDescr id="supEquip001">
        //      <name>Fanuc Robot Transport Container</name>
        //      <identNumber>
        //        <manufacturerCode>85902</manufacturerCode>
        //        <partAndSerialNumber>
        //          <partNumber>TSP60001</partNumber>
        //        </partAndSerialNumber>
        //      </identNumber>
        //      <reqQuantity unitOfMeasure="ea">1</reqQuantity>
        //    </supportEquipDescr>
        //  </supportEquipDescrGroup>
        //</reqSupportEquips>


        /// 5.0
        /// < reqSupportEquips >
        ///   < supportEquipDescrGroup >
        ///     < supportEquipDescr id = "supEquip001" >
        ///       < name > Fanuc Robot Transport Container </ name >
        ///       < identNumber >
        ///         < manufacturerCode > 85902 </ manufacturerCode >
        ///         < partAndSerialNumber >
        ///           < partNumber > TSP60001 </ partNumber >
        ///         </ partAndSerialNumber >
        ///       </ identNumber >
        ///       < reqQuantity unitOfMeasure = "ea" > 1 </ reqQuantity >
        ///     </ supportEquipDescr >
        ///   </ supportEquipDescrGroup >
        /// </ reqSupportEquips >
        public void BuildSupportEquipmentStructure(Microsoft.Office.Interop.Word.Table supEquipTable)
        {
            // The root and supEquiItems are cleared at the start, so each table starts a new list
            // numbered from 1.
            supeqli = null;
            supEquiItems = 0;
            // Reads a support equipment table with columns nomenclature, CAGE, part number,
            // quantity and unit. It builds one item per kept row and leaves the list in
            // GlobalVars.SupportEquipmentStructure.
            int rowCount = 0;
            int colCount;
            foreach (Microsoft.Office.Interop.Word.Row row in supEquipTable.Rows)
            {
                string nomenclature = string.Empty;
                string cage = string.Empty;
                string pnr = string.Empty;
                string qty = string.Empty;
                string unit = string.Empty;
                // The row position, not its content, identifies the header row.
                rowCount++;
                colCount = 0;
                if (rowCount != 1) //remove column header row
                {
                    foreach (Microsoft.Office.Interop.Word.Cell cell in row.Cells)
                    {
                        // Columns are matched by position, so the table must keep this column
                        // order. A sixth or later cell is ignored.
                        colCount++;

                        switch (colCount)
                        {
                            case 1:
                                // Plain cell text; an empty cell reads as "\r\a" and trims to an
                                // empty string.
                                nomenclature = cell.Range.Text;
                                nomenclature = nomenclature.TrimEnd('\r', (char)7);
                                break;
                            case 2:
                                cage = cell.Range.Text;
                                cage = cage.TrimEnd('\r', (char)7);
                                break;
                            case 3:
                                pnr = cell.Range.Text;
                                pnr = pnr.TrimEnd('\r', (char)7);
                                break;
                            case 4:
                                qty = cell.Range.Text;
                                qty = qty.TrimEnd('\r', (char)7);
                                break;
                            case 5:
                                // The unit comes from a combo box. It stays empty when the cell
                                // has none, and stays "Choose an item." when nothing was picked.
                                unit = GetContentControlValue(cell);
                                unit = unit.TrimEnd('\r', (char)7);
                                break;
                        }
                    }

                    // A row is kept when any of nomenclature, part number or quantity has text. A
                    // row with only a CAGE code or a unit filled in is skipped, and so is a fully
                    // blank row.
                    if (nomenclature != string.Empty || pnr != string.Empty || qty != string.Empty)
                    {
                        BuildSupEquipXML(nomenclature, cage, pnr, qty, unit);
                    }
                }
            }
            // The root is null when no row was kept, and then the global keeps whatever it held
            // before. Clearing the field makes sure the next table builds a new root.
            if (supeqli != null)
            {
                GlobalVars.SupportEquipmentStructure = supeqli;
                supeqli = null;
            }
        }

        /// <summary>
        /// Adds one support equipment item to the list in supeqli, creating the root first if
        /// needed. The id is the GlobalVars prefix followed by the padded item number.
        /// </summary>
        private void BuildSupEquipXML(string nomen, string cage, string pnr, string qty, string unit)
        {
            // Only the first kept row creates the root; the public method clears it before and
            // after each table.
            if (supeqli == null)
            {
                switch (GlobalVars.schemaName)
                {
                    // 1.9 SGML and 2.3 both get a supeqli root, but the item switch below has no
                    // 1.9 case. Under 1.9 the root therefore stays empty and is still handed over.
                    case "S1000D 1.9 SGML":
                        supeqli = new XElement("supeqli");
                        break;
                    case "S1000D 2.3 XML":
                        supeqli = new XElement("supeqli");
                        break;
                    case "S1000D 4.2 XML":
                        // 4.2 and 5.0 wrap items in a supportEquipDescrGroup child, so items are
                        // added to that group rather than to the root.
                        supeqli = new XElement("reqSupportEquips", new XElement("supportEquipDescrGroup"));
                        break;
                    case "S1000D 5.0 XML":
                        supeqli = new XElement("reqSupportEquips", new XElement("supportEquipDescrGroup"));
                        break;
                    default:
                        break;
                }

            }
            try
            {
                // With SEnumberFormat "000" and no items yet, the number is 1 and formats as
                // "001", giving the prefix plus "001". Zeros set a minimum width only, so item
                // 1000 still prints as "1000". An empty format prints the bare number.
                string id = GlobalVars.supEquipAttributeName + (supEquiItems + 1).ToString(SEnumberFormat);

                // The first item goes straight into the root (2.3) or the group (4.2, 5.0),
                // because there is no earlier item to insert after.
                if (supEquiItems == 0)
                {
                    switch (GlobalVars.schemaName)
                    {
                        // 2.3 shape: nomen, identno holding mfc and pnr, and qty carrying the uom
                        // attribute.
                        case "S1000D 2.3 XML":
                            supeqli.Add(
                                   new XElement("supequi",
                                        new XAttribute("id", id),
                                        new XElement("nomen", nomen),    //nomenclature
                                        new XElement("identno",           // CAGE and part number
                                            new XElement("mfc", cage),
                                            new XElement("pnr", pnr)),
                                        new XElement("qty", qty,             // quantity and unit of measure
                                            new XAttribute("uom", unit))
                                    )
                                );
                            break;
                        case "S1000D 4.2 XML":
                            // Element finds the group created with the root, so the item goes
                            // inside supportEquipDescrGroup.
                            supeqli.Element("supportEquipDescrGroup").Add(
                                   new XElement("supportEquipDescr",
                                        new XAttribute("id", id),
                                        new XElement("name", nomen),    //nomenclature
                                        new XElement("identNumber",           // CAGE and part number
                                            new XElement("manufacturerCode", cage),
                                            new XElement("partAndSerialNumber",
                                                new XElement("partNumber", pnr))),
                                        new XElement("reqQuantity", qty,             // quantity and unit of measure
                                            new XAttribute("unitOfMeasure", unit))
                                    )
                                );
                            break;
                        case "S1000D 5.0 XML":
                            // 5.0 repeats the 4.2 item shape exactly.
                            supeqli.Element("supportEquipDescrGroup").Add(
                                   new XElement("supportEquipDescr",
                                        new XAttribute("id", id),
                                        new XElement("name", nomen),    //nomenclature
                                        new XElement("identNumber",           // CAGE and part number
                                            new XElement("manufacturerCode", cage),
                                            new XElement("partAndSerialNumber",
                                                new XElement("partNumber", pnr))),
                                        new XElement("reqQuantity", qty,             // quantity and unit of measure
                                            new XAttribute("unitOfMeasure", unit))
                                    )
                                );
                            break;
                        default:
                            break;
                    }
                    // When no unit was chosen, the unit attribute is removed from the reqQuantity
                    // (2.3: qty) just added. It is the last one in document order.
                    if (unit == "Choose an item." || unit == "")
                    {
                        // The item just built is the last reqQuantity or qty in document order, so
                        // this strips its only attribute, the unit. Last, unlike LastOrDefault,
                        // throws when no such element exists, for example under 1.9 where no item
                        // was added. The catch then reports it and the counter is not advanced.
                        supeqli.Descendants().Last(q => q.Name == "reqQuantity" || q.Name == "qty").RemoveAttributes();
                    }
                    // The count rises only after the item and any unit removal succeed, so ids
                    // stay consecutive over the rows that succeed.
                    supEquiItems++;
                }
                else
                {
                    switch (GlobalVars.schemaName)
                    {
                        case "S1000D 2.3 XML":
                            // Items in 2.3 are direct children of supeqli, so the new one lands at
                            // the end of the list.
                            supeqli.Descendants("supequi").LastOrDefault().AddAfterSelf(
                                    new XElement("supequi",
                                        new XAttribute("id", id),
                                        new XElement("nomen", nomen),    //nomenclature
                                        new XElement("identno",           // CAGE and part number
                                            new XElement("mfc", cage),
                                            new XElement("pnr", pnr)),
                                        new XElement("qty", qty,             // quantity and unit of measure
                                            new XAttribute("uom", unit))
                                    )
                                );
                            break;
                        case "S1000D 4.2 XML":
                            // Inserting after the last supportEquipDescr keeps the new item inside
                            // supportEquipDescrGroup, next to its siblings.
                            supeqli.Descendants("supportEquipDescr").LastOrDefault().AddAfterSelf(
                                       new XElement("supportEquipDescr",
                                            new XAttribute("id", id),
                                            new XElement("name", nomen),    //nomenclature
                                            new XElement("identNumber",           // CAGE and part number
                                                new XElement("manufacturerCode", cage),
                                                new XElement("partAndSerialNumber",
                                                    new XElement("partNumber", pnr))),
                                            new XElement("reqQuantity", qty,             // quantity and unit of measure
                                                new XAttribute("unitOfMeasure", unit))
                                        )
                                    );
                            break;
                        case "S1000D 5.0 XML":
                            supeqli.Descendants("supportEquipDescr").LastOrDefault().AddAfterSelf(
                                       new XElement("supportEquipDescr",
                                            new XAttribute("id", id),
                                            new XElement("name", nomen),    //nomenclature
                                            new XElement("identNumber",           // CAGE and part number
                                                new XElement("manufacturerCode", cage),
                                                new XElement("partAndSerialNumber",
                                                    new XElement("partNumber", pnr))),
                                            new XElement("reqQuantity", qty,             // quantity and unit of measure
                                                new XAttribute("unitOfMeasure", unit))
                                        )
                                    );
                            break;
                        default:
                            break;
                    }
                    // Same unit rule as for the first item: a placeholder or blank unit leaves
                    // reqQuantity or qty without any attribute.
                    if (unit == "Choose an item." || unit == "")
                    {
                        supeqli.Descendants().Last(q => q.Name == "reqQuantity" || q.Name == "qty").RemoveAttributes();
                    }
                    supEquiItems++;
                }
            }
            catch (Exception e)
            {
                // The message includes the exception text. The failed row is dropped and the next
                // row is tried with the same item number.
                MessageBox.Show("Unable to add support equipment to Support Equipment List. \n" + e.ToString());
            }
        }

        //       4.2
        //<reqSupplies>
        //  <supplyDescrGroup>
        //    <supplyDescr id="supEquip001">
        //      <name>Hydraulic System Drain Pan, 3L</name>
        //      <identNumber>
        //        <manufacturerCode>75995</manufacturerCode>
        //        <partAndSerialNumber>
        //          <partNumber>29841-01</partNumber>
        //        </partAndSerialNumber>
        //      </identNumber>
        //      <reqQuantity unitOfMeasure="ea">1</reqQuantity>
        //    </supportEquipDescr>
        //  </supportEquipDescrGroup>
        //</reqSupportEquips>
        ///
        /// 5.0
        /// < reqSupplies >
        ///   < supplyDescrGroup >
        ///     < supplyDescr id = "supEquip001" >
        ///       < name > Hydraulic System Drain Pan, 3L </ name >
        ///       < identNumber >
        ///         < manufacturerCode > 75995 </ manufacturerCode >
        ///         < partAndSerialNumber >
        ///           < partNumber > 29841 - 01 </ partNumber >
        ///         </ partAndSerialNumber >
        ///       </ identNumber >
        ///       < reqQuantity unitOfMeasure = "ea" > 1 </ reqQuantity >
        ///     </ supportEquipDescr >
        ///   </ supplyDescrGroup >
        /// </ reqSupplies >
        public void BuildSupplyStructure(Microsoft.Office.Interop.Word.Table supplyTable)
        {
            // The root and supplyItems are reset here, so each table starts a new list numbered
            // from 1.
            supplyli = null;
            supplyItems = 0;
            int rowCount = 0;
            int colCount;
            // Same row walk as the support equipment table, with the same column order:
            // nomenclature, CAGE, part number, quantity, unit.
            foreach (Microsoft.Office.Interop.Word.Row row in supplyTable.Rows)
            {
                string nomenclature = string.Empty;
                string cage = string.Empty;
                string pnr = string.Empty;
                string qty = string.Empty;
                string unit = string.Empty;
                rowCount++;
                colCount = 0;
                // Row 1 is the header and is skipped by position.
                if (rowCount != 1) //remove column header row
                {
                    foreach (Microsoft.Office.Interop.Word.Cell cell in row.Cells)
                    {
                        colCount++;

                        switch (colCount)
                        {
                            case 1:
                                // Cell text is trimmed of the trailing "\r" and character 7 that
                                // Word adds to each cell.
                                nomenclature = cell.Range.Text;
                                nomenclature = nomenclature.TrimEnd('\r', (char)7);
                                break;
                            case 2:
                                cage = cell.Range.Text;
                                cage = cage.TrimEnd('\r', (char)7);
                                break;
                            case 3:
                                pnr = cell.Range.Text;
                                pnr = pnr.TrimEnd('\r', (char)7);
                                break;
                            case 4:
                                qty = cell.Range.Text;
                                qty = qty.TrimEnd('\r', (char)7);
                                break;
                            case 5:
                                // The unit is the only column read from a combo box; the other
                                // four are plain text.
                                unit = GetContentControlValue(cell);
                                unit = unit.TrimEnd('\r', (char)7);
                                break;
                        }
                    }

                    // The same keep rule applies: at least one of nomenclature, part number or
                    // quantity must be non-empty.
                    if (nomenclature != string.Empty || pnr != string.Empty || qty != string.Empty)
                    {
                        BuildSupplyXML(nomenclature, cage, pnr, qty, unit);
                    }
                }
            }
            // The finished list goes to GlobalVars.SuppliesStructure. A table that kept no rows
            // leaves that global unchanged.
            if (supplyli != null)
            {
                GlobalVars.SuppliesStructure = supplyli;
                supplyli = null;
            }
        }

        /// <summary>
        /// Adds one supply item to the list in supplyli. It mirrors BuildSupEquipXML with supply
        /// element names and the supply id prefix and format.
        /// </summary>
        private void BuildSupplyXML(string nomen, string cage, string pnr, string qty, string unit)
        {
            if (supplyli == null)
            {
                switch (GlobalVars.schemaName)
                {
                    // 1.9 SGML gets a supplyli root, but no item case below handles 1.9, so the
                    // root is handed over empty.
                    case "S1000D 1.9 SGML":
                        supplyli = new XElement("supplyli");
                        break;
                    case "S1000D 2.3 XML":
                        supplyli = new XElement("supplyli");
                        break;
                    case "S1000D 4.2 XML":
                        // 4.2 and 5.0 build reqSupplies with a supplyDescrGroup child, which holds
                        // every supplyDescr.
                        supplyli = new XElement("reqSupplies", new XElement("supplyDescrGroup"));
                        break;
                    case "S1000D 5.0 XML":
                        supplyli = new XElement("reqSupplies", new XElement("supplyDescrGroup"));
                        break;
                    default:
                        break;
                }

            }
            try
            {
                // The id is GlobalVars.supplyAttributeName plus the next item number padded by
                // supplyNumberFormat; with "00" the third item gets "03".
                string id = GlobalVars.supplyAttributeName + (supplyItems + 1).ToString(supplyNumberFormat);

                // A zero count means the list is empty, so the first item is added to the root or
                // group instead of after a sibling.
                if (supplyItems == 0)
                {
                    switch (GlobalVars.schemaName)
                    {
                        case "S1000D 2.3 XML":
                            // 2.3 uses the same nomen, identno and qty layout as support
                            // equipment, under a supply element.
                            supplyli.Add(
                                   new XElement("supply",
                                        new XAttribute("id", id),
                                        new XElement("nomen", nomen),    //nomenclature
                                        new XElement("identno",           // CAGE and part number
                                            new XElement("mfc", cage),
                                            new XElement("pnr", pnr)),
                                        new XElement("qty", qty,             // quantity and unit of measure
                                            new XAttribute("uom", unit))
                                    )
                                );
                            break;
                        case "S1000D 4.2 XML":
                            // The 4.2 item goes into the supplyDescrGroup found by Element.
                            supplyli.Element("supplyDescrGroup").Add(
                                     new XElement("supplyDescr",
                                        new XAttribute("id", id),
                                        new XElement("name", nomen),    //nomenclature
                                        new XElement("identNumber",           // CAGE and part number
                                            new XElement("manufacturerCode", cage),
                                            new XElement("partAndSerialNumber",
                                                new XElement("partNumber", pnr))),
                                        new XElement("reqQuantity", qty,             // quantity and unit of measure
                                            new XAttribute("unitOfMeasure", unit))
                                        )
                                    );
                            break;
                        case "S1000D 5.0 XML":
                            supplyli.Element("supplyDescrGroup").Add(
                                     new XElement("supplyDescr",
                                        new XAttribute("id", id),
                                        new XElement("name", nomen),    //nomenclature
                                        new XElement("identNumber",           // CAGE and part number
                                            new XElement("manufacturerCode", cage),
                                            new XElement("partAndSerialNumber",
                                                new XElement("partNumber", pnr))),
                                        new XElement("reqQuantity", qty,             // quantity and unit of measure
                                            new XAttribute("unitOfMeasure", unit))
                                        )
                                    );
                            break;
                        default:
                            break;
                    }

                    // A placeholder or blank unit removes the unit attribute from the last
                    // reqQuantity or qty, the one just added. Last throws if none exists, and the
                    // catch below handles that.
                    if (unit == "Choose an item." || unit == "")
                    {
                        supplyli.Descendants().Last(q => q.Name == "reqQuantity" || q.Name == "qty").RemoveAttributes();
                    }
                    // Counting only after success keeps the numbering free of gaps for failed
                    // rows.
                    supplyItems++;
                }
                else
                {
                    switch (GlobalVars.schemaName)
                    {
                        case "S1000D 2.3 XML":
                            // Each supply in 2.3 is a direct child of supplyli, so the new one is
                            // appended after the last.
                            supplyli.Descendants("supply").LastOrDefault().AddAfterSelf(
                                    new XElement("supply",
                                        new XAttribute("id", id),
                                        new XElement("nomen", nomen),    //nomenclature
                                        new XElement("identno",           // CAGE and part number
                                            new XElement("mfc", cage),
                                            new XElement("pnr", pnr)),
                                        new XElement("qty", qty,             // quantity and unit of measure
                                            new XAttribute("uom", unit))
                                    )
                                );
                            break;
                        case "S1000D 4.2 XML":
                            // Inserting after the last supplyDescr keeps the item inside
                            // supplyDescrGroup.
                            supplyli.Descendants("supplyDescr").LastOrDefault().AddAfterSelf(
                                     new XElement("supplyDescr",
                                        new XAttribute("id", id),
                                        new XElement("name", nomen),    //nomenclature
                                        new XElement("identNumber",           // CAGE and part number
                                            new XElement("manufacturerCode", cage),
                                            new XElement("partAndSerialNumber",
                                                new XElement("partNumber", pnr))),
                                        new XElement("reqQuantity", qty,             // quantity and unit of measure
                                            new XAttribute("unitOfMeasure", unit))
                                        )
                                    );
                            break;
                        case "S1000D 5.0 XML":
                            supplyli.Descendants("supplyDescr").LastOrDefault().AddAfterSelf(
                                     new XElement("supplyDescr",
                                        new XAttribute("id", id),
                                        new XElement("name", nomen),    //nomenclature
                                        new XElement("identNumber",           // CAGE and part number
                                            new XElement("manufacturerCode", cage),
                                            new XElement("partAndSerialNumber",
                                                new XElement("partNumber", pnr))),
                                        new XElement("reqQuantity", qty,             // quantity and unit of measure
                                            new XAttribute("unitOfMeasure", unit))
                                        )
                                    );
                            break;
                        default:
                            break;
                    }
                    // Same unit rule as for the first item.
                    if (unit == "Choose an item." || unit == "")
                    {
                        supplyli.Descendants().Last(q => q.Name == "reqQuantity" || q.Name == "qty").RemoveAttributes();
                    }
                    supplyItems++;
                }
            }
            catch
            {
                // This catch shows a fixed message without exception details. The row is dropped,
                // and supplyItems is unchanged, so the next row reuses the number.
                MessageBox.Show("Unable to add supplies to Supply List.");
            }
        }
        //        4.2
        //<repairParts>
        //  <sparesDescrGroup>
        //    <spareDescr id="supEquip001">
        //      <name>Hydraulic Filter Element</name>
        //      <identNumber>
        //        <manufacturerCode>46584</manufacturerCode>
        //        <partAndSerialNumber>
        //          <partNumber>HC222222</partNumber>
        //        </partAndSerialNumber>
        //      </identNumber>
        //      <reqQuantity unitOfMeasure="ea">1</reqQuantity>
        //    </supportEquipDescr>
        //  </sparesDescrGroup>
        //</reqSupportEquips>

        /// 5.0
        /// < repairParts >
        ///   < sparesDescrGroup >
        ///     < spareDescr id = "supEquip001" >
        ///       < name > Hydraulic Filter Element </ name >
        ///       < identNumber >
        ///         < manufacturerCode > 46584 </ manufacturerCode >
        ///         < partAndSerialNumber >
        ///           < partNumber > HC222222 </ partNumber >
        ///         </ partAndSerialNumber >
        ///       </ identNumber >
        ///       < reqQuantity unitOfMeasure = "ea" > 1 </ reqQuantity >
        ///     </ supportEquipDescr >
        ///   </ sparesDescrGroup >
        /// </ repairParts >
        public void BuildSparesStructure(Microsoft.Office.Interop.Word.Table spareTable)
        {
            // The root and sparesItems are reset, so each table starts a new list numbered from 1.
            sparesli = null;
            sparesItems = 0;
            int rowCount = 0;
            int colCount;
            // Same row walk as the other parts tables, with five columns in the fixed order
            // nomenclature, CAGE, part number, quantity, unit.
            foreach (Microsoft.Office.Interop.Word.Row row in spareTable.Rows)
            {
                string nomenclature = string.Empty;
                string cage = string.Empty;
                string pnr = string.Empty;
                string qty = string.Empty;
                string unit = string.Empty;
                rowCount++;
                colCount = 0;
                // Row 1 holds the headings and is skipped.
                if (rowCount != 1) //remove column header row
                {
                    foreach (Microsoft.Office.Interop.Word.Cell cell in row.Cells)
                    {
                        colCount++;

                        switch (colCount)
                        {
                            case 1:
                                nomenclature = cell.Range.Text;
                                nomenclature = nomenclature.TrimEnd('\r', (char)7);
                                break;
                            case 2:
                                cage = cell.Range.Text;
                                cage = cage.TrimEnd('\r', (char)7);
                                break;
                            case 3:
                                pnr = cell.Range.Text;
                                pnr = pnr.TrimEnd('\r', (char)7);
                                break;
                            case 4:
                                qty = cell.Range.Text;
                                qty = qty.TrimEnd('\r', (char)7);
                                break;
                            case 5:
                                // The unit is read from a combo box, so an unpicked cell yields
                                // the placeholder, which the builder treats as no unit.
                                unit = GetContentControlValue(cell);
                                unit = unit.TrimEnd('\r', (char)7);
                                break;
                        }
                    }

                    // Rows with nomenclature, part number and quantity all empty are skipped, even
                    // if CAGE or unit has a value.
                    if (nomenclature != string.Empty || pnr != string.Empty || qty != string.Empty)
                    {
                        BuildSpareXML(nomenclature, cage, pnr, qty, unit);
                    }
                }
            }
            if (sparesli != null)
            {
                // The finished list goes to GlobalVars.SparesStructure and the field is cleared
                // for the next table.
                GlobalVars.SparesStructure = sparesli;
                sparesli = null;
            }
        }

        /// <summary>
        /// Adds one spare item to the list in sparesli, using the spare id prefix and format. It
        /// has the same first-item and later-item paths as the other two parts builders.
        /// </summary>
        private void BuildSpareXML(string nomen, string cage, string pnr, string qty, string unit)
        {
            if (sparesli == null)
            {
                switch (GlobalVars.schemaName)
                {
                    // 1.9 SGML gets a sparesli root, but no item case below handles 1.9, so
                    // nothing is added to it.
                    case "S1000D 1.9 SGML":
                        sparesli = new XElement("sparesli");
                        break;
                    case "S1000D 2.3 XML":
                        sparesli = new XElement("sparesli");
                        break;
                    case "S1000D 4.2 XML":
                        // For 4.2 and 5.0 the code builds a reqSpares root with a spareDescrGroup
                        // child, and items are placed in that group.
                        sparesli = new XElement("reqSpares", new XElement("spareDescrGroup"));
                        break;
                    case "S1000D 5.0 XML":
                        sparesli = new XElement("reqSpares", new XElement("spareDescrGroup"));
                        break;
                    default:
                        break;
                }

            }
            try
            {
                // With spareNumberFormat "000", the first spare gets the prefix plus "001" and the
                // twelfth gets the prefix plus "012".
                string id = GlobalVars.spareAttributeName + (sparesItems + 1).ToString(spareNumberFormat);

                if (sparesItems == 0)
                {
                    switch (GlobalVars.schemaName)
                    {
                        case "S1000D 2.3 XML":
                            // 2.3 spare items use the same layout as supplies and support
                            // equipment, under a spare element.
                            sparesli.Add(
                                   new XElement("spare",
                                        new XAttribute("id", id),
                                        new XElement("nomen", nomen),    //nomenclature
                                        new XElement("identno",           // CAGE and part number
                                            new XElement("mfc", cage),
                                            new XElement("pnr", pnr)),
                                        new XElement("qty", qty,             // quantity and unit of measure
                                            new XAttribute("uom", unit))
                                    )
                                );
                            break;
                        case "S1000D 4.2 XML":
                            // Element locates the spareDescrGroup created with the root, so the
                            // first 4.2 item lands inside it.
                            sparesli.Element("spareDescrGroup").Add(
                                    new XElement("spareDescr",
                                        new XAttribute("id", id),
                                        new XElement("name", nomen),    //nomenclature
                                        new XElement("identNumber",           // CAGE and part number
                                            new XElement("manufacturerCode", cage),
                                            new XElement("partAndSerialNumber",
                                                new XElement("partNumber", pnr))),
                                        new XElement("reqQuantity", qty,             // quantity and unit of measure
                                            new XAttribute("unitOfMeasure", unit))
                                        )
                                   );
                            break;
                        case "S1000D 5.0 XML":
                            sparesli.Element("spareDescrGroup").Add(
                                    new XElement("spareDescr",
                                        new XAttribute("id", id),
                                        new XElement("name", nomen),    //nomenclature
                                        new XElement("identNumber",           // CAGE and part number
                                            new XElement("manufacturerCode", cage),
                                            new XElement("partAndSerialNumber",
                                                new XElement("partNumber", pnr))),
                                        new XElement("reqQuantity", qty,             // quantity and unit of measure
                                            new XAttribute("unitOfMeasure", unit))
                                        )
                                   );
                            break;
                        default:
                            break;
                    }
                    // A placeholder or blank unit strips the attribute from the quantity just
                    // added. When no quantity element exists, Last throws and the catch takes
                    // over.
                    if (unit == "Choose an item." || unit == "")
                    {
                        sparesli.Descendants().Last(q => q.Name == "reqQuantity" || q.Name == "qty").RemoveAttributes();
                    }
                    sparesItems++;
                }
                else
                {
                    switch (GlobalVars.schemaName)
                    {
                        case "S1000D 2.3 XML":
                            // Spare items in 2.3 sit directly under sparesli, so the new item
                            // follows the last one.
                            sparesli.Descendants("spare").LastOrDefault().AddAfterSelf(
                                    new XElement("spare",
                                        new XAttribute("id", id),
                                        new XElement("nomen", nomen),    //nomenclature
                                        new XElement("identno",           // CAGE and part number
                                            new XElement("mfc", cage),
                                            new XElement("pnr", pnr)),
                                        new XElement("qty", qty,             // quantity and unit of measure
                                            new XAttribute("uom", unit))
                                    )
                                );
                            break;
                        case "S1000D 4.2 XML":
                            // Placing the item after the last spareDescr keeps it inside
                            // spareDescrGroup.
                            sparesli.Descendants("spareDescr").LastOrDefault().AddAfterSelf(
                                     new XElement("spareDescr",
                                        new XAttribute("id", id),
                                        new XElement("name", nomen),    //nomenclature
                                        new XElement("identNumber",           // CAGE and part number
                                            new XElement("manufacturerCode", cage),
                                            new XElement("partAndSerialNumber",
                                                new XElement("partNumber", pnr))),
                                        new XElement("reqQuantity", qty,             // quantity and unit of measure
                                            new XAttribute("unitOfMeasure", unit))
                                        )
                                    );
                            break;
                        case "S1000D 5.0 XML":
                            sparesli.Descendants("spareDescr").LastOrDefault().AddAfterSelf(
                                     new XElement("spareDescr",
                                        new XAttribute("id", id),
                                        new XElement("name", nomen),    //nomenclature
                                        new XElement("identNumber",           // CAGE and part number
                                            new XElement("manufacturerCode", cage),
                                            new XElement("partAndSerialNumber",
                                                new XElement("partNumber", pnr))),
                                        new XElement("reqQuantity", qty,             // quantity and unit of measure
                                            new XAttribute("unitOfMeasure", unit))
                                        )
                                    );
                            break;
                        default:
                            break;
                    }
                    if (unit == "Choose an item." || unit == "")
                    {
                        sparesli.Descendants().Last(q => q.Name == "reqQuantity" || q.Name == "qty").RemoveAttributes();
                    }
                    // The counter rises only when the whole item, unit handling included, has
                    // succeeded.
                    sparesItems++;
                }
            }
            catch
            {
                // A fixed message without exception details. The row is skipped and its number is
                // reused by the next row.
                MessageBox.Show("Unable to add spares to spares List.");
            }
        }

        /// <summary>
        /// Builds one zero-padding format per parts list from the length of the matching GlobalVars
        /// number format string. The content of those strings is not used, only how many characters
        /// they have.
        /// </summary>
        private void GetLeadingZeroStringLengths()
        {
            // A three-character supequipNumberFormat gives length "3" and so the format "000",
            // which ToString then uses to pad ids.
            SEnumberFormat = ConvertStringLengthToZeros(GlobalVars.supequipNumberFormat.Length.ToString());
            supplyNumberFormat = ConvertStringLengthToZeros(GlobalVars.supplyNumberFormat.Length.ToString());
            spareNumberFormat = ConvertStringLengthToZeros(GlobalVars.spareNumberFormat.Length.ToString());
	}

        /// <summary>
        /// Takes a length written as decimal text and returns that many zeros. "1" to "6" give "0"
        /// to "000000".
        /// </summary>
        private string ConvertStringLengthToZeros(string stringLength)
        {
            string value = string.Empty;
            // Only "1" through "6" are matched. Any other text, such as "0" or "7", leaves the
            // value empty, and ids then print their number with no padding.
            switch (stringLength)
            {
                case "1":
                    value = "0";
                    break;
                case "2":
                    value = "00";
                    break;
                case "3":
                    value = "000";
                    break;
                case "4":
                    value = "0000";
                    break;
                case "5":
                    value = "00000";
                    break;
                case "6":
                    value = "000000";
                    break;
            }
            // The result is always either one to six zeros or the empty string.
            return value;
        }
    }
}
