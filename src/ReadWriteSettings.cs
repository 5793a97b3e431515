/*
 * Keeps project templates in the XML file at GlobalVars.pathToTemplates and moves their values
 * between that file and the GlobalVars fields. readDefaultsFromSettingsFile picks a template by
 * name, or else the one whose isDefault is "Yes", and copies its children into globals, including
 * a BREX DataModule. Each write method loads the whole file, changes the matching template
 * elements in memory and saves the whole document back, so the file on disk is the only state
 * shared between calls. writeNextAvailableICNToSettingsFile finds its template through
 * GlobalVars.projectName, so a project must have been loaded first. When the file is absent, most
 * methods show a message box, while setActiveDefaultProject does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;

namespace S1000Dconverter
{
    /// <summary>
    /// Holds no fields; every method rereads the templates file, so any instance works the same as
    /// another.
    /// </summary>
    class ReadWriteSettings
    {
        /// <summary>
        /// Loads the template named selectedProj into GlobalVars, or the default template when
        /// selectedProj is empty. Fields are assigned one at a time, so if a lookup fails part way,
        /// the fields set before it keep their new values and the rest keep their old ones. If no
        /// template matches, no global is changed.
        /// </summary>
        public void readDefaultsFromSettingsFile(string selectedProj)
        {
            string selectedName = selectedProj;
            // Filled only when a template matches, and assigned to GlobalVars.BREX only after all
            // of its parts are read, so an unmatched or failed load leaves the previous BREX in
            // place.
            DataModule brexRef = new DataModule(); //BREXref Variables

            if (System.IO.File.Exists(GlobalVars.pathToTemplates))
            {
                try
                {
                    // Descendants finds template elements at any depth under the root; a malformed
                    // file throws here and ends in the catch below.
                    List<XElement> allDataProjects = XElement.Load(GlobalVars.pathToTemplates).Descendants("template").ToList();
                    if (selectedName == String.Empty)
                    {
                        // selectedName is overwritten with each template's isDefault text (null
                        // when that element is absent) until one reads exactly "Yes". Example:
                        // with templates A (isDefault "") and B (isDefault "Yes"), it becomes ""
                        // at A, then "Yes" at B, then "B". If none says "Yes", it keeps the last
                        // template's isDefault value, and the loop below loads something only if a
                        // projectName equals that value.
                        foreach (XElement project in allDataProjects)
                        {
                            selectedName = (string)project.Element("isDefault"); //if this==Yes then use this item.
                            if (selectedName == "Yes")
                            {
                                selectedName = (string)project.Element("projectName");
                                break;
                            }
                        }
                    }


                    // The first template whose projectName equals selectedName wins; later
                    // templates with the same name are never read because of the break.
                    foreach (XElement project in allDataProjects)
                    {
                        if (selectedName == (string)project.Element("projectName"))
                        {
                            // Each lookup takes the first direct child with that name; when the
                            // child is missing, FirstOrDefault returns null and .Value throws,
                            // which the catch reports as a settings read failure.
                            GlobalVars.projectName = project.Elements("projectName").FirstOrDefault().Value;
                            GlobalVars.schemaName = project.Elements("defaultSchema").FirstOrDefault().Value;
                            // is41 follows the loaded schema, so loading a project with another
                            // schema sets it back to false.
                            GlobalVars.is41 = GlobalVars.schemaName == "S1000D 4.1 XML";

                            GlobalVars.origCage = project.Elements("orig").FirstOrDefault().Value;
                            GlobalVars.rpcCage = project.Elements("rpc").FirstOrDefault().Value;
                            GlobalVars.languageCode = project.Elements("language").FirstOrDefault().Value;
                            GlobalVars.countryCode = project.Elements("country").FirstOrDefault().Value;
                            GlobalVars.securityCode = project.Elements("security").FirstOrDefault().Value;
                            GlobalVars.issue = project.Elements("issue").FirstOrDefault().Value;
                            GlobalVars.inwork = project.Elements("inwork").FirstOrDefault().Value;

                            GlobalVars.ICNshortCage = project.Elements("icnformatfirst").FirstOrDefault().Value;
                            GlobalVars.ICNformat2 = project.Elements("icnformatsecond").FirstOrDefault().Value;
                            // int.Parse throws on a non-numeric or out-of-range value such as
                            // "12a", and this is caught like a missing element.
                            GlobalVars.ICNnextAvailbleSequenceNumber = int.Parse(project.Elements("icnnextavailablenumber").FirstOrDefault().Value);

                            GlobalVars.pathToDMRL = project.Elements("dmrl").FirstOrDefault().Value;

                            GlobalVars.figureAttributeName = project.Elements("figureref").FirstOrDefault().Value;
                            GlobalVars.tableAttributeName = project.Elements("tableref").FirstOrDefault().Value;
                            GlobalVars.supEquipAttributeName = project.Elements("supequipmentref").FirstOrDefault().Value;
                            GlobalVars.spareAttributeName = project.Elements("spareref").FirstOrDefault().Value;
                            GlobalVars.supplyAttributeName = project.Elements("supplyref").FirstOrDefault().Value;

                            GlobalVars.figNumberFormat = project.Elements("fignumberformat").FirstOrDefault().Value;
                            GlobalVars.tabNumberFormat = project.Elements("tabnumberformat").FirstOrDefault().Value;
                            GlobalVars.supequipNumberFormat = project.Elements("supeqnumberformat").FirstOrDefault().Value;
                            GlobalVars.spareNumberFormat = project.Elements("sparesnumberformat").FirstOrDefault().Value;
                            GlobalVars.supplyNumberFormat = project.Elements("suppliesnumberformat").FirstOrDefault().Value;

                            GlobalVars.pathToPageCreditFile = project.Elements("pageCreditFile").FirstOrDefault().Value;

                            GlobalVars.hightlightStyledText = project.Elements("highlightStyledText").FirstOrDefault().Value;
                            GlobalVars.forceContainerDMC = project.Elements("forceContainerDMC").FirstOrDefault().Value;
                            // The comparison is case-sensitive and matches the lowercase
                            // "yes"/"no" that writeDefaultsToSettingsFile stores, whereas
                            // isDefault uses a capitalized "Yes".
                            GlobalVars.UseDMCforContentControl = GlobalVars.forceContainerDMC == "yes";


                            // These read direct children of the template's brexref element; the
                            // element names map onto DataModule fields, for example chapnum to
                            // system, section to subSystem and subject to unit.
                            brexRef.modelic = project.Elements("brexref").Elements("modelic").FirstOrDefault().Value;
                            brexRef.SDC = project.Elements("brexref").Elements("sdc").FirstOrDefault().Value;
                            brexRef.system = project.Elements("brexref").Elements("chapnum").FirstOrDefault().Value;
                            brexRef.subSystem = project.Elements("brexref").Elements("section").FirstOrDefault().Value;
                            brexRef.subSubSystem = project.Elements("brexref").Elements("subsect").FirstOrDefault().Value;
                            brexRef.unit = project.Elements("brexref").Elements("subject").FirstOrDefault().Value;
                            brexRef.disassemblyCode = project.Elements("brexref").Elements("discode").FirstOrDefault().Value;
                            brexRef.disassemblyCodeVariant = project.Elements("brexref").Elements("discodev").FirstOrDefault().Value;
                            brexRef.infoCode = project.Elements("brexref").Elements("incode").FirstOrDefault().Value;
                            brexRef.infoCodeVariant = project.Elements("brexref").Elements("incodev").FirstOrDefault().Value;
                            brexRef.itemLocationCode = project.Elements("brexref").Elements("itemloc").FirstOrDefault().Value;
                            GlobalVars.BREX = brexRef;

                            // Unlike the fields above, the CIR paths use Descendants, so these
                            // elements are found at any depth inside the template.
                            GlobalVars.pathToCIR_tools = project.Descendants("toolCir").FirstOrDefault().Value;
                            GlobalVars.pathToCIR_spares = project.Descendants("spareCir").FirstOrDefault().Value;
                            GlobalVars.pathToCIR_supplies = project.Descendants("supplyCir").FirstOrDefault().Value;
                            GlobalVars.pathToCIR_warnings = project.Descendants("warningCir").FirstOrDefault().Value;
                            GlobalVars.pathToCIR_cautions = project.Descendants("cautionCir").FirstOrDefault().Value;

                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    // The message carries the full exception text, stack trace included.
                    MessageBox.Show("Could not read from Settings file. \r\n\r\n" + e.ToString());
                }

            }
            else
            {
                MessageBox.Show("No file exists: " + GlobalVars.pathToTemplates);
                return;
            }
        }

        /// <summary>
        /// Writes "Yes" into every template with this name and saves after each match. The other
        /// templates' isDefault is cleared, so the reader takes this one.
        /// </summary>
        public void setActiveDefaultProject(string projName)
        {
            //Go to the isDefault element of the selected project and write in 'Yes' 
            if (System.IO.File.Exists(GlobalVars.pathToTemplates))
            {
                XElement document = XElement.Load(GlobalVars.pathToTemplates);
                List<XElement> allData = document.Descendants("template").ToList();

                // The clearing happens in memory only; if no template has a projectName equal to
                // projName, nothing is saved and the file keeps its old default. A template
                // without an isDefault element makes .Value throw here, and this method has no
                // catch.
                foreach (XElement proj in allData) { proj.Descendants("isDefault").FirstOrDefault().Value = ""; }

                foreach (XElement proj in allData)
                {
                    // The first projectName at any depth is compared; each match saves the full
                    // document, so every template with this name ends up marked "Yes".
                    if (proj.Descendants("projectName").FirstOrDefault().Value == projName)
                    {
                        proj.Descendants("isDefault").FirstOrDefault().Value = "Yes";
                        document.Save(GlobalVars.pathToTemplates);
                    }
                }
            }
        }
        //This method is used by the Customize Parameters Window to write
        public void writeDefaultsToSettingsFile(string projectName, string projectSchema, string orig, string rpc, string language, string country, string security,
            string ICNformat1, string ICNformat2, string seqNo, string pathToDMRL, string figformat, string tabformat, string spareformat, string supplyformat, string supeqformat,
            string figNumbner, string tabNumber, string supEquipNumber, string supplyNumber, string spareNumber, string pageCreditFile, string issue, string inwork,
            bool forceDMC, bool hightlightStyle, DataModule brexRef, string pathToToolCir, string pathToSpareCir, string pathToSupplyCir, string pathToWarningCir, string pathToCautionCir)
        {
            //Go to the isDefault element of the selected project and write in 'Yes'
            if (System.IO.File.Exists(GlobalVars.pathToTemplates))
            {
                // GlobalVars is not updated by this method; the new values reach the globals only
                // when readDefaultsFromSettingsFile loads the project again.
                XElement document = XElement.Load(GlobalVars.pathToTemplates);
                List<XElement> allData = document.Descendants("template").ToList();

                //Clear all isDefault =="Yes" tags
                foreach (XElement proj in allData) { proj.Descendants("isDefault").FirstOrDefault().Value = ""; }

                // As in setActiveDefaultProject, the cleared isDefault values reach disk only when
                // some template matches projectName, because the save sits inside the match.
                foreach (XElement proj in allData)
                {
                    // The match reads the direct projectName child, while the values below go into
                    // the first element of each name at any depth within the template.
                    if ((string)proj.Element("projectName") == projectName)
                    {
                        // Marking the template as default together with its new values means the
                        // next empty-name call of readDefaultsFromSettingsFile loads it.
                        proj.Descendants("isDefault").FirstOrDefault().Value = "Yes";
                        proj.Descendants("defaultSchema").FirstOrDefault().Value = projectSchema;
                        proj.Descendants("orig").FirstOrDefault().Value = orig;
                        proj.Descendants("rpc").FirstOrDefault().Value = rpc;
                        proj.Descendants("language").FirstOrDefault().Value = language;
                        proj.Descendants("country").FirstOrDefault().Value = country;
                        proj.Descendants("security").FirstOrDefault().Value = security;
                        proj.Descendants("issue").FirstOrDefault().Value = issue;
                        proj.Descendants("inwork").FirstOrDefault().Value = inwork;

                        proj.Descendants("icnformatfirst").FirstOrDefault().Value = ICNformat1;
                        proj.Descendants("icnformatsecond").FirstOrDefault().Value = ICNformat2;
                        // seqNo is written unchecked; readDefaultsFromSettingsFile parses
                        // icnnextavailablenumber with int.Parse, so a non-numeric value makes the
                        // next load of this project fail.
                        proj.Descendants("icnnextavailablenumber").FirstOrDefault().Value = seqNo;
                        proj.Descendants("dmrl").FirstOrDefault().Value = pathToDMRL;
                        // The parameters named ...format go into the ...ref elements, which the
                        // reader loads into the *AttributeName globals; figNumbner and the other
                        // ...Number parameters go into the ...numberformat elements.
                        proj.Descendants("figureref").FirstOrDefault().Value = figformat;
                        proj.Descendants("tableref").FirstOrDefault().Value = tabformat;
                        proj.Descendants("supequipmentref").FirstOrDefault().Value = supeqformat;
                        proj.Descendants("spareref").FirstOrDefault().Value = spareformat;
                        proj.Descendants("supplyref").FirstOrDefault().Value = supplyformat;
                        proj.Descendants("fignumberformat").FirstOrDefault().Value = figNumbner;
                        proj.Descendants("tabnumberformat").FirstOrDefault().Value = tabNumber;
                        proj.Descendants("supeqnumberformat").FirstOrDefault().Value = supEquipNumber;
                        proj.Descendants("sparesnumberformat").FirstOrDefault().Value = spareNumber;
                        proj.Descendants("suppliesnumberformat").FirstOrDefault().Value = supplyNumber;
                        proj.Descendants("pageCreditFile").FirstOrDefault().Value = pageCreditFile;

                        // Booleans are stored as lowercase "yes"/"no"; the reader turns
                        // forceContainerDMC back into UseDMCforContentControl by comparing with
                        // "yes".
                        if (forceDMC) { proj.Descendants("forceContainerDMC").FirstOrDefault().Value = "yes"; }
                        else { proj.Descendants("forceContainerDMC").FirstOrDefault().Value = "no"; }

                        if (hightlightStyle) { proj.Descendants("highlightStyledText").FirstOrDefault().Value = "yes"; }
                        else { proj.Descendants("highlightStyledText").FirstOrDefault().Value = "no"; }

                        // Each BREX part is written to the first matching child of a brexref in
                        // the template, the same element-to-field mapping the reader uses.
                        proj.Descendants("brexref").Elements("modelic").FirstOrDefault().Value = brexRef.modelic;
                        proj.Descendants("brexref").Elements("sdc").FirstOrDefault().Value = brexRef.SDC;
                        proj.Descendants("brexref").Elements("chapnum").FirstOrDefault().Value = brexRef.system;
                        proj.Descendants("brexref").Elements("section").FirstOrDefault().Value = brexRef.subSystem;
                        proj.Descendants("brexref").Elements("subsect").FirstOrDefault().Value = brexRef.subSubSystem;
                        proj.Descendants("brexref").Elements("subject").FirstOrDefault().Value = brexRef.unit;
                        proj.Descendants("brexref").Elements("discode").FirstOrDefault().Value = brexRef.disassemblyCode;
                        proj.Descendants("brexref").Elements("discodev").FirstOrDefault().Value = brexRef.disassemblyCodeVariant;
                        proj.Descendants("brexref").Elements("incode").FirstOrDefault().Value = brexRef.infoCode;
                        proj.Descendants("brexref").Elements("incodev").FirstOrDefault().Value = brexRef.infoCodeVariant;
                        proj.Descendants("brexref").Elements("itemloc").FirstOrDefault().Value = brexRef.itemLocationCode;

                        proj.Descendants("toolCir").FirstOrDefault().Value = pathToToolCir;
                        proj.Descendants("spareCir").FirstOrDefault().Value = pathToSpareCir;
                        proj.Descendants("supplyCir").FirstOrDefault().Value = pathToSupplyCir;
                        proj.Descendants("warningCir").FirstOrDefault().Value = pathToWarningCir;
                        proj.Descendants("cautionCir").FirstOrDefault().Value = pathToCautionCir;
                        // The save is inside the loop, so each matching template causes a full
                        // write of the document.
                        document.Save(GlobalVars.pathToTemplates);
                    }
                }
            }
            else {
                MessageBox.Show("No file exists: " + GlobalVars.pathToTemplates);
                return;
            }
        }

        /// <summary>
        /// Stores the next ICN sequence number in the template named by GlobalVars.projectName, so
        /// readDefaultsFromSettingsFile must have loaded a project first; with no match, nothing is
        /// saved. GlobalVars.ICNnextAvailbleSequenceNumber is left as it is.
        /// </summary>
        public void writeNextAvailableICNToSettingsFile(string seqNo)
        {
            if (System.IO.File.Exists(GlobalVars.pathToTemplates))
            {
                XElement document = XElement.Load(GlobalVars.pathToTemplates);
                List<XElement> allData = document.Descendants("template").ToList();

                foreach (XElement proj in allData)
                {
                    if ((string)proj.Element("projectName") == GlobalVars.projectName)
                    {
                        // The value is stored as given, and the reader later parses it with
                        // int.Parse.
                        proj.Descendants("icnnextavailablenumber").FirstOrDefault().Value = seqNo;
                        document.Save(GlobalVars.pathToTemplates);
                    }
                }
            }
            else { MessageBox.Show("No file exists: " + GlobalVars.pathToTemplates);
                return;
            }
        }


        /// <summary>
        /// Appends a new template holding the given name, schema, model and issue data, without
        /// checking for an existing template of the same name; the reader would keep loading the
        /// earlier one.
        /// </summary>
        public void addNewProjectTemplate(string newschemaName, string newProjectName, string modelic, string issno, string month, string day, string year, string inwork, string type, string issueno, string language)
        {
            if (System.IO.File.Exists(GlobalVars.pathToTemplates))
            {
                XElement document = XElement.Load(GlobalVars.pathToTemplates);
                // Element looks for a projecttemplates child of the loaded root, so the file must
                // contain that child or this line throws. The empty isDefault keeps the new
                // template from being chosen as default. Only these children are created; the read
                // and write methods also look up children such as orig, rpc and brexref, so those
                // must exist before either one handles this template.
                document.Element("projecttemplates").Add(new XElement("template",
                           new XElement("isDefault", ""),
                           new XElement("projectName", newProjectName),
                           new XElement("defaultSchema", newschemaName),
                            new XElement("modelic", modelic),
                            new XElement("issno", new XAttribute("inwork", inwork), 
                                                  new XAttribute("type", type),
                                                  new XAttribute("issno", issno)),
                            new XElement("issdate", new XAttribute("month", month),
                                                    new XAttribute("day", day),
                                                    new XAttribute("year", year)),
                            new XElement("language", language)));

                document.Save(GlobalVars.pathToTemplates);
            }
            else { MessageBox.Show("No file exists: " + GlobalVars.pathToTemplates); }
        }

        /// <summary>
        /// Renames every template whose direct projectName child equals oldName, saving after each
        /// one.
        /// </summary>
        public void ChangeProjectName(string oldName, string newName)
        {
            if (System.IO.File.Exists(GlobalVars.pathToTemplates))
            {
                XElement document = XElement.Load(GlobalVars.pathToTemplates);
                List<XElement> allData = document.Descendants("template").ToList();

                foreach (XElement proj in allData)
                {
                    if ((string)proj.Element("projectName") == oldName) //then change to new project name
                    {
                        // GlobalVars.projectName is not changed, so after renaming the loaded
                        // project, writeNextAvailableICNToSettingsFile finds no template until the
                        // project is read again under its new name.
                        proj.Descendants("projectName").FirstOrDefault().Value = newName;
                        document.Save(GlobalVars.pathToTemplates);
                    }
                }
            }
            else
            {
                MessageBox.Show("No file exists: " + GlobalVars.pathToTemplates);
                return;
            }
        }
    }
}
