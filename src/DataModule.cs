/*
 * Holds the identity codes, metadata and content lists of one S1000D data module as plain settable
 * properties with no behaviour of its own. DMfileOperations reads fullDMC to name the saved XML
 * file and dtd to choose which saved-module counter to increase.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Microsoft.Office.Interop.Word;
using System.Xml.Schema;
using System.Windows.Forms;
using MetroFramework;

namespace S1000Dconverter
{
    public class DataModule
    {
        public string DMC { get; set; }
        /// <summary>
        /// Used verbatim as the output file name, with ".xml" appended, by every save and delete
        /// path in DMfileOperations.
        /// </summary>
        public string fullDMC { get; set; }
        public string techName { get; set; }
        public string infoName { get; set; }
        public string schema { get; set; }
        /// <summary>
        /// Compared exactly and case-sensitively to "descriptive" and "procedural" when saved
        /// modules are counted.
        /// </summary>
        public string dtd { get; set; }
        public string applic { get; set; }
        public string modelic { get; set; }
        public string SDC { get; set; }
        public string chapter { get; set; }
        public string system { get; set; }
        public string subSystem { get; set; }
        public string subSubSystem { get; set; }
        public string unit { get; set; }
        public string disassemblyCode { get; set; }
        public string disassemblyCodeVariant { get; set; }
        public string infoCode { get; set; }
        public string infoCodeVariant { get; set; }
        public string itemLocationCode { get; set; }
        public string issue { get; set; }
        public string inwork { get; set; }
        public string language { get; set; }
        public string country { get; set; }
        public string status { get; set; }
        public string notes { get; set; }
        public string maintLevel { get; set; }
        public string author { get; set; }
        public string validator { get; set; }
        public string security { get; set; }
        /// <summary>
        /// These list properties have no initializer, so they stay null until a caller assigns
        /// them.
        /// </summary>
        public List<XElement> tools { get; set; }
        public List<XElement> spares { get; set; }
        public List<XElement> supplies { get; set; }
        public List<string> entities { get; set; }
        public List<string> notationData { get; set; }
        public string dmrlIDref { get; set; }
        public bool DMallocated { get; set; }
        public string customTemplate { get; set; }
    }
}
