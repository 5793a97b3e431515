/*
 * Marks a data module as allocated in the DMRL XML file by setting its dmAllocated child,
 * reloading and saving the whole file at GlobalVars.pathToDMRL on each try.
 */
using System.Linq;
using System.Xml.Linq;

namespace S1000Dconverter
{
    class XMLWriteClass
    {

        XDocument doc;





        public bool updateDMRL(string dmc)
        {
            int attempts = 1;
            // Allows 99 tries with no pause between them; any exception uses one up, including no
            // datamodule matching dmc, since First throws on an empty sequence.
            while (attempts < 100)
            {
                    XElement xel;
                    try
                    {
                        // A missing or locked file throws here and counts as a failed attempt.
                        doc = XDocument.Load(GlobalVars.pathToDMRL);
                        xel = doc.Descendants("datamodule")
                        .Where(item => item.Descendants("dmc").First().Value == dmc)
                        .First();
                        if (xel != null)
                        {
                            xel.SetElementValue("dmAllocated", "Allocated");
                        }
                        doc.Save(GlobalVars.pathToDMRL);
                        return true;
                    }
                    catch
                    {
                        attempts = attempts + 1;
                    }
            }
            System.Windows.Forms.MessageBox.Show("Coud not access XML DMRL file to update it. Please try again.");
            return false;
        }

    }


}
