// Stands in for s1kd-validate, the schema checker of the s1kd-tools, which the add-in runs on each
// data module it writes (src/s1000dValidation.cs). Used the same way:
//   s1kd-validate [--net] -d "<schemaDir>" "<file.xml>"...
// Each file is checked against the XSD in <schemaDir> that has the file name of its root element's
// xsi:noNamespaceSchemaLocation. Problems go to standard error, one line each, as
// "s1kd-validate: ERROR: file:<file> (<line>): <message>"; nothing is written when all is well.
// The exit code is 0 when every file is valid, 1 otherwise. --net is accepted and ignored (no
// schema is fetched: the -d folder is the only source).
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace S1kdValidate
{
    static class Program
    {
        const string Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        static int Main(string[] args)
        {
            string schemaDir = ".";
            List<string> files = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "-d" && i + 1 < args.Length) schemaDir = args[++i];
                else if (!args[i].StartsWith("-")) files.Add(args[i]);
            }
            int problems = 0;
            foreach (string file in files)
            {
                foreach (string message in Validate(file, schemaDir))
                {
                    Console.Error.WriteLine("s1kd-validate: ERROR: file:" + file + " " + message);
                    problems++;
                }
            }
            return problems == 0 ? 0 : 1;
        }

        static List<string> Validate(string file, string schemaDir)
        {
            List<string> problems = new List<string>();
            string location;
            try
            {
                location = SchemaLocation(file);
            }
            catch (Exception ex)
            {
                problems.Add(": " + ex.Message);
                return problems;
            }
            if (string.IsNullOrEmpty(location))
            {
                problems.Add(": no xsi:noNamespaceSchemaLocation on the root element");
                return problems;
            }
            string schemaFile = Path.Combine(schemaDir, location.Substring(location.LastIndexOfAny(new[] { '/', '\\' }) + 1));
            if (!File.Exists(schemaFile))
            {
                problems.Add(": schema " + schemaFile + " not found");
                return problems;
            }

            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Parse;
            settings.ValidationType = ValidationType.Schema;
            try
            {
                settings.Schemas.Add(null, schemaFile);
            }
            catch (Exception ex)
            {
                problems.Add(": schema " + schemaFile + " could not be read: " + ex.Message);
                return problems;
            }
            settings.ValidationEventHandler += (s, e) =>
            {
                if (e.Severity == XmlSeverityType.Error)
                    problems.Add("(" + e.Exception.LineNumber + "): " + e.Message);
            };
            try
            {
                using (XmlReader reader = XmlReader.Create(file, settings))
                {
                    while (reader.Read()) { }
                }
            }
            catch (XmlException ex)
            {
                problems.Add("(" + ex.LineNumber + "): " + ex.Message);
            }
            return problems;
        }

        static string SchemaLocation(string file)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Parse;
            using (XmlReader reader = XmlReader.Create(file, settings))
            {
                reader.MoveToContent();
                return reader.GetAttribute("noNamespaceSchemaLocation", Xsi);
            }
        }
    }
}
