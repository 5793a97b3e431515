/*
 * Looks up one data module record in the DMRL XML file by its code and copies the record's child
 * element text into a DataModule. The file is reread from GlobalVars.pathToDMRL on every call, so
 * allocation marks saved by XMLWriteClass show up in the next lookup.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace S1000Dconverter
{
    public class XMLReadClass
    {

        public DataModule GetDataModuleDetails(string DMC)
        {
            DataModule outputDM = new DataModule();

            try
            {

                List<XElement> dataModuleElements = XDocument.Load(GlobalVars.pathToDMRL).Descendants("datamodule").ToList();

                foreach (XElement dataModuleRecord in dataModuleElements)
                {
                    // Casting to string gives null for a record with no dmc child, so such records
                    // are skipped without throwing; the loop keeps going after a match, so with
                    // duplicate codes the last match wins.
                    if ((string)dataModuleRecord.Element("dmc") == DMC)
                    {
                        outputDM.DMC = dataModuleRecord.Element("dmc").Value;
                        outputDM.modelic = dataModuleRecord.Element("modelic").Value;
                        outputDM.SDC = dataModuleRecord.Element("sdc").Value;
                        outputDM.system = dataModuleRecord.Element("chapnum").Value;
                        outputDM.subSystem = dataModuleRecord.Element("section").Value;
                        outputDM.subSubSystem = dataModuleRecord.Element("subsect").Value;
                        outputDM.unit = dataModuleRecord.Element("subject").Value;
                        outputDM.disassemblyCode = dataModuleRecord.Element("discode").Value;
                        outputDM.disassemblyCodeVariant = dataModuleRecord.Element("discodev").Value;
                        outputDM.infoCode = dataModuleRecord.Element("incode").Value;
                        outputDM.infoCodeVariant = dataModuleRecord.Element("incodev").Value;
                        outputDM.itemLocationCode = dataModuleRecord.Element("itemloc").Value;
                        outputDM.techName = dataModuleRecord.Element("techname").Value;
                        outputDM.infoName = dataModuleRecord.Element("infoname").Value;
                    }
                }
            }
            catch
            {
                // Reached if the file fails to load or a matching record lacks any copied child,
                // leaving the result partly filled.
                System.Windows.Forms.MessageBox.Show("Solrazo S1000D either cannot find the DMRL file or find the DMC within the DMRL", "Solrazo S1000D");
            }
            // With no match, the new DataModule comes back unchanged and no message is shown.
            return outputDM;
        }
    }
}
