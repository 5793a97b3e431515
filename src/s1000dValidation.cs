/*
 * Validates a data module file already written to the output folder against S1000D schemas by
 * running an external validator process, then records the outcome. SchemaValidate builds the file
 * path from the output folder and the module's fullDMC, runs the validator, and treats any text on
 * standard error as a failure. The message is trimmed by FixString and shown in the validation
 * window. Pass or fail, a dm entry is appended to the validation XML file, which is saved after
 * each entry. That file is loaded once per instance, so entries accumulate across calls on the
 * same object.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Interop.Word;
using System.Xml.Schema;
using System.Xml.XPath;
using Document = Microsoft.Office.Interop.Word.Document;
using System.IO;


namespace S1000Dconverter
{
    class s1000dValidation
    {


        /// <summary>
        /// Loaded when the instance is created, so a missing or malformed validation file makes
        /// construction throw.
        /// </summary>
        XDocument valFile = XDocument.Load(GlobalVars.pathToValidationFile);


        public void SchemaValidate(DataModule dm)
        {
            string dmFile = Path.Combine(GlobalVars.pathToOutput, dm.fullDMC + ".xml");
            string returnMessage = string.Empty;
            string schemasDir = GlobalVars.pathToS1KdSchemas;

            string validatePath = GlobalVars.pathToS1KdValidate;
            try
            {
                // Both paths are wrapped in quotes so folders or file names containing spaces
                // reach the validator as single arguments.
                var process = new Process
                {
                    StartInfo = new ProcessStartInfo
                    {
                        FileName = validatePath,
                        Arguments = "--net -d \"" + schemasDir + "\" \"" + dmFile + "\"",
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        CreateNoWindow = true
                    }
                };

                process.Start();
                // Only standard error is read; pass or fail rests entirely on whether it is empty.
                returnMessage = process.StandardError.ReadToEnd();
                process.Dispose();

                if (returnMessage != string.Empty)
                {
                    returnMessage = FixString(returnMessage);
                    GlobalVars.valWindow.writeToWindow("Schema validation problem found: " + returnMessage);
                    // The entry records DMC, while the file path above was built from fullDMC.
                    valFile.Root.Add(new XElement("dm",
                        new XElement("dmc", dm.DMC),
                        new XElement("title", dm.techName + " - " + dm.infoName),
                        new XElement("passFail", "Fail"),
                        new XElement("message", returnMessage)));
                    valFile.Save(GlobalVars.pathToValidationFile);
                }
                else
                {
                    GlobalVars.valWindow.writeToWindow("Schema validation successful. No problems found.");
                    valFile.Root.Add(new XElement("dm",
                        new XElement("dmc", dm.DMC),
                        new XElement("title", dm.techName + " - " + dm.infoName),
                        new XElement("passFail", "Pass"),
                        new XElement("message", "-")));
                    valFile.Save(GlobalVars.pathToValidationFile);
                }


                
            }
            catch (Exception)
            {
                // Any exception, such as the validator executable failing to start, ends here and
                // no dm entry is written for that module.
                GlobalVars.valWindow.writeToWindow("Note: Could not parse the file against the schema validator.");
            }

        }
        private string FixString(string errorMessage)
        {
            // The lazy match removes from the prefix to the first "xml" on the same line, so
            // "s1kd-validate: ERROR: file:C:/out/DMC-A.xml:5: bad element" becomes ":5: bad
            // element"; because . excludes newlines, each line is trimmed separately.
            errorMessage = System.Text.RegularExpressions.Regex.Replace(errorMessage, @"s1kd-validate: ERROR: file:.*?xml", "");
            // Strips any tool-name prefixes left on lines the first pattern did not match.
            errorMessage = System.Text.RegularExpressions.Regex.Replace(errorMessage, "s1kd-validate:", "");
            return errorMessage;
        }

    }
}
