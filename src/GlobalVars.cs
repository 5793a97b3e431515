/*
 * Shared static state through which the add-in's parts hand data to one another instead of passing
 * it as arguments: S1000DTagging reads the settings and options while it builds, writes the ICN
 * counter back, and RestoreOriginalWordDocAndRemoveTmp works from the original and working-copy
 * paths. The fields are static and mutable, so a value set by one build stays for the next unless
 * code resets it, as S1000DTagging does for the requirement structures after each module. The
 * fixed paths are worked out once, when the class is first used.
 */
using System;
using System.IO;
using System.Xml.Linq;

namespace S1000Dconverter
{
    /// <summary>
    /// Values shared by the whole add-in. The project settings are filled in by
    /// ReadWriteSettings.readDefaultsFromSettingsFile; the fixed paths point into
    /// Documents\Solrazo, the folder the installer lays down.
    /// </summary>
    public static class GlobalVars
    {
        /// <summary>
        /// Personal is the current user's Documents folder; every fixed path below is built from
        /// this one value.
        /// </summary>
        private static string solrazoFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Solrazo");

        // Fixed paths
        public static string pathToTemplates = Path.Combine(solrazoFolder, "Settings", "Settings.xml");
        public static string pathToStyleMapper = Path.Combine(solrazoFolder, "Settings", "StyleMap.xml");
        public static string pathToS1000Dstlyes = Path.Combine(solrazoFolder, "Settings", "S1000DStyles.xml");
        /// <summary>
        /// Read by FormValidationResults, which shows one row for each dm element in it.
        /// </summary>
        public static string pathToValidationFile = Path.Combine(solrazoFolder, "Settings", "ValidationResults.xml");
        public static string pathToDMshells = Path.Combine(solrazoFolder, "DMshells");
        public static string pathToOutput = Path.Combine(solrazoFolder, "Output");
        /// <summary>
        /// Folder the 2.3-to-4.2 transform writes into; S1000DTagging loads the file named after
        /// the full DMC plus _tmp.xml from here.
        /// </summary>
        public static string pathToOutputAfterXSLT = Path.Combine(solrazoFolder, "Output", "_tmp");
        public static string pathToLegacyTemplate = Path.Combine(solrazoFolder, "WordTemplates", "LegacyTemplate.dotm");
        public static string pathToLegacyTemplateHighlight = Path.Combine(solrazoFolder, "WordTemplates", "LegacyTemplateHighlight.dotm");
        public static string pathTo42XSLT = Path.Combine(solrazoFolder, "XSLT", "S1000D23to42.xsl");
        public static string pathTo19XSLT = Path.Combine(solrazoFolder, "XSLT", "S1000D23to19.xsl");
        public static string pathToS1KdSchemas = Path.Combine(solrazoFolder, "Schemas");
        public static string pathToS1KdValidate = Path.Combine(solrazoFolder, "s1kd", "s1kd-validate.exe");

        // Project settings (settings file)
        public static string projectName = "";
        /// <summary>
        /// S1000DTagging matches this as exact text: S1000D 2.3 XML, 4.1, 4.2 and 5.0 XML produce
        /// output, and any other value leaves only the 2.3 file and logs a fail line.
        /// </summary>
        public static string schemaName = "S1000D 4.2 XML";
        /// <summary>
        /// When set, the transformed content is placed inside the 4.1 shell instead of keeping the
        /// transform's own document.
        /// </summary>
        public static bool is41 = false;
        public static string origCage = "";
        public static string rpcCage = "";
        public static string languageCode = "";
        public static string countryCode = "";
        public static string securityCode = "";
        public static string issue = "";
        public static string inwork = "";
        public static string ICNshortCage = "";
        public static string ICNformat2 = "";
        /// <summary>
        /// Next ICN sequence number. Each module's content build starts from it, and it is
        /// overwritten after that module's 2.3 save, so pictures in consecutive modules get
        /// consecutive numbers.
        /// </summary>
        public static int ICNnextAvailbleSequenceNumber = 0;
        public static string pathToDMRL = "";
        public static string figureAttributeName = "";
        public static string tableAttributeName = "";
        public static string supEquipAttributeName = "";
        public static string spareAttributeName = "";
        public static string supplyAttributeName = "";
        public static string figNumberFormat = "";
        public static string tabNumberFormat = "";
        public static string supequipNumberFormat = "";
        public static string spareNumberFormat = "";
        public static string supplyNumberFormat = "";
        public static string pathToPageCreditFile = "";
        public static string hightlightStyledText = "";
        public static string forceContainerDMC = "";
        public static bool UseDMCforContentControl = false;
        /// <summary>
        /// Code of the BREX module, written into the brexref or brexDmRef of a shell that has one.
        /// </summary>
        public static DataModule BREX = new DataModule();
        public static string pathToCIR_tools = "";
        public static string pathToCIR_spares = "";
        public static string pathToCIR_supplies = "";
        public static string pathToCIR_warnings = "";
        public static string pathToCIR_cautions = "";

        // Licence and page credits
        public static string licensedModules = "";
        public static XDocument pageCreditXML;
        public static int pageCreditsRemaining = 0;
        public static bool pageCreditFileRegistered = false;
        public static string pageCreditFileRegisteredLocation = "";

        // Task pane options
        public static bool OverWritePreviosuBuilds = false;
        public static bool IgnoreGraphicValError = false;
        public static bool ConvertGraphicRefsToCGM = false;
        /// <summary>
        /// Turns on EmphasisFlags, so mixed bold and italic within a paragraph become emphasis
        /// elements.
        /// </summary>
        public static bool AutoConvertBoldAndItalic = false;
        public static bool AutoConvertStylesToIgnore = false;
        public static bool AutoConvertBulletLists = false;
        public static bool AutoConvertNumberedLists = false;
        public static bool BREXcheck = false;
        public static bool ParseCheck = false;

        // Current work
        public static string mode = "";
        /// <summary>
        /// The code compares this with legacy, newDesc and newProc; newProc also picks the stp- id
        /// prefix over par-.
        /// </summary>
        public static DataModule dm;
        public static DataModule refDM;
        public static string FigNo;
        public static string itemNo;
        public static string TableNo;
        /// <summary>
        /// Original document path and its _tmp working copy. RestoreOriginalWordDocAndRemoveTmp
        /// reopens the first and deletes the second, and does nothing while tempFileName is empty.
        /// </summary>
        public static string wordDocfullFileName = "";
        public static string tempFileName = "";
        /// <summary>
        /// Log window for build messages. It must be set before a build starts, since S1000DTagging
        /// writes to it from the first step on.
        /// </summary>
        public static ValidationWindow valWindow;

        // Build results
        public static int TotalNoOfContainers = 0;
        public static int TotalNoOfDMsSaved = 0;
        public static int TotalNoOfDescriptDMsSaved = 0;
        public static int TotalNoOfProcedDMsSaved = 0;
        /// <summary>
        /// Requirement structures filled by the newProc pass. S1000DTagging uses those whose root
        /// name fits the stage it is in, and sets all of them except IPDStructure back to null
        /// after each module.
        /// </summary>
        public static XElement SupportEquipmentStructure;
        public static XElement SuppliesStructure;
        public static XElement SparesStructure;
        public static XElement SafetyConditionsStructure;
        public static XElement RequiredConditionsStructure;
        public static XElement RequiredPersonsStructure;
        public static XElement CloseUpConditionsStructure;
        public static XElement IPDStructure;
    }
}
