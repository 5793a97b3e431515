/*
 * Keeps a count of page-conversion credits in an encrypted XML file at
 * GlobalVars.pathToPageCreditFile, holding credits, dateGenerated, dateRegistered, location and
 * document elements. Every read decrypts and parses a fresh copy through GetCreditFile, and every
 * write re-encrypts the whole document and overwrites the file. A file is first registered by
 * SetFilePathInCreditFile within seven days of its generation date; HavePageCredits then gates a
 * conversion, and IncrementPageCreditUsedIfUnique charges one credit per new document and
 * word-count pair. Counts and registration state reach other code through GlobalVars.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace S1000Dconverter
{
    class PageCredits
    {
        string creditFileLocation;
        /// <summary>
        /// Directory and file name of the credit file; the write methods rejoin them to build the
        /// path they overwrite.
        /// </summary>
        string pathWithoutFilename;
        string creditFileName;
        /// <summary>
        /// Set by IncrementPageCreditUsedIfUnique when a document element with the given file name
        /// is found.
        /// </summary>
        bool fileNameExists = false;


        /// <summary>
        /// With an empty path the directory and name fields stay null until SetFilePathInCreditFile
        /// fills them.
        /// </summary>
        public PageCredits()
        {
            creditFileLocation = GlobalVars.pathToPageCreditFile;
            if (creditFileLocation == string.Empty)
            {
                return;
            }
            else
            {
                pathWithoutFilename = System.IO.Path.GetDirectoryName(GlobalVars.pathToPageCreditFile);
                creditFileName = System.IO.Path.GetFileName(GlobalVars.pathToPageCreditFile);

            }

        }

        /// <summary>
        /// Copies the decrypted document, the remaining count and the registration state into
        /// GlobalVars, so later checks read the latest file contents.
        /// </summary>
        public void GetPageCreditInformation() // It opens the file and pulls out the global variables 
        {
            String path = GlobalVars.pathToPageCreditFile;
            XDocument file = GetCreditFile(path);                       // This will open the page credit file and decrypt it
            GlobalVars.pageCreditXML = file;
            GlobalVars.pageCreditsRemaining = GetRemainingPageNumbers(file);             //This checks how many page credits are remaining
            var registerDate = file.Descendants("dateRegistered").FirstOrDefault().Value; 
            var registerLocation = file.Descendants("location").FirstOrDefault().Value;
            // "-" marks a file never registered; the location is copied only when registered, so
            // pageCreditFileRegisteredLocation otherwise keeps its previous value.
            if (registerDate != "-")
            {
                GlobalVars.pageCreditFileRegistered = true;
                GlobalVars.pageCreditFileRegisteredLocation = registerLocation;
            }
            else
            {
                GlobalVars.pageCreditFileRegistered = false;

            }
        }

        /// <summary>
        /// Used the first time a document is charged: stores the caller's already decremented
        /// GlobalVars count in credits, appends a document element with the file name and first
        /// word count, then re-encrypts and overwrites the file.
        /// </summary>
        public void WriteNewDocumentNameAndPageCreditInformationToCreditFile(String docFileName, string pageWordCount)           
        {
            XDocument file = GetCreditFile(GlobalVars.pathToPageCreditFile);

            file.Descendants("credits").FirstOrDefault().Value = GlobalVars.pageCreditsRemaining.ToString();

            file.Descendants("document")
                .LastOrDefault()                                            // LastorDefault in case it's the first time and null
                .AddAfterSelf(new XElement("document",
                                                new XElement("fileName", docFileName),
                                                new XElement("wordCount", pageWordCount)));

            var encryptedText = Encrypt(file.ToString(), "REPLACE-WITH-KEY");


            // A failed write is shown in a dialog and not rethrown; the decremented GlobalVars
            // count stays as the caller left it.
            try
            {
                File.WriteAllText(Path.Combine(pathWithoutFilename, creditFileName), encryptedText);
            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show("Failed to encrypt / save file. Exception was \r\n" + x.ToString());
            }
        }

        /// <summary>
        /// For a document already recorded: stores the current count and adds another wordCount
        /// child to each document element whose fileName equals docFileName.
        /// </summary>
        public void WritePageCreditInformationOnlyToCreditFile(string docFileName, string pageWordCount)
        {
            XDocument file = GetCreditFile(GlobalVars.pathToPageCreditFile);       // Get the page credit file

            file.Descendants("credits").FirstOrDefault().Value = GlobalVars.pageCreditsRemaining.ToString(); // Write new remaining credit count to it

            var docList = file.Descendants("document").ToList();
            foreach (XElement doc in docList)
            {
                if (doc.Element("fileName").Value == docFileName)
                {
                    doc.Add(new XElement("wordCount", pageWordCount));  // and add the length of the page
                }
            }
  
            var encryptedText = Encrypt(file.ToString(), "REPLACE-WITH-KEY");
            try
            {
                File.WriteAllText(Path.Combine(pathWithoutFilename, creditFileName), encryptedText);
            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show("Failed to encrypt / save file. Exception was \r\n" + x.ToString());
            }
        }

        /// <summary>
        /// Re-reads the file, then looks for document elements with this name. If one already lists
        /// the same word count, the page counts as converted and nothing changes; otherwise one
        /// credit is taken and the word count appended. For example, with "a.docx" listing 250, the
        /// arguments ("a.docx", "250") return early, while ("a.docx", "300") decrements and records
        /// 300. A name not found anywhere costs one credit and adds a new document entry.
        /// </summary>
        public void IncrementPageCreditUsedIfUnique(string docFileName, string pageWordCount)  // checks to see if the word count of page has already been converted or is a new page
        {
            GetPageCreditInformation(); // Reads the credit file so that the pages used is the latest count. This is done after the conversion so as not to be overwritten.
            bool pageWordCountExists = false;
            var docList = GlobalVars.pageCreditXML.Descendants("document").ToList();

                foreach (XElement doc in docList)
                {
                    if (doc.Descendants("fileName").FirstOrDefault().Value == docFileName)
                    {
                        fileNameExists = true;
                        var docPageWordCounts = doc.Elements("wordCount");
                        pageWordCountExists = false;
                        // The return leaves the whole method, so no later document element and no
                        // new-entry branch is considered.
                        foreach(XElement wordCount in docPageWordCounts)
                        {
                            if(wordCount.Value == pageWordCount)
                            {
                                pageWordCountExists = true;
                                return; // If this is exists and returns then no credit deduction because the page has already been converted.
                            }
                        }
                        if (pageWordCountExists == false)
                        {
                            // Decremented before writing because the write methods store
                            // GlobalVars.pageCreditsRemaining into the file.
                            GlobalVars.pageCreditsRemaining--;
                            WritePageCreditInformationOnlyToCreditFile(docFileName, pageWordCount);
                        }
                    }
                }
            
            // Reached for a document name with no element in the file.
            if(fileNameExists == false)
            {
                GlobalVars.pageCreditsRemaining--;
                WriteNewDocumentNameAndPageCreditInformationToCreditFile(docFileName, pageWordCount);
            }
        }

        public void WritePageCreditsToValidationWindow()
        {
            GlobalVars.valWindow.writeToWindow("Page Conversion Credits remaining is " + GlobalVars.pageCreditsRemaining.ToString());
        }
        /// <summary>
        /// Reads, decrypts and parses the file, retrying with no pause when any step throws, such
        /// as while another user holds the file open. Returns null if the file is missing or every
        /// attempt fails.
        /// </summary>
        private XDocument GetCreditFile(string pathToFile)
        {
            if (File.Exists(pathToFile))
            {
                int tries = 0;
                int triesMax = 100;
                // tries counts failures: the 101st failure raises it to 101, shows the dialog and
                // ends the loop, so at most 101 attempts are made.
                while (tries <= triesMax)
                {
                    try
                    {
                        var setting = File.ReadAllText(pathToFile, System.Text.Encoding.UTF8);
                        XDocument creditFile = XDocument.Parse(Decrypt(setting, ""));
                        if (creditFile != null)
                        {
                            return creditFile;
                        }
                    }
                    catch
                    {
                        tries += 1;
                        if (tries > triesMax)
                        {
                            System.Windows.Forms.MessageBox.Show("Cannot access credit file. Possibly in use by another user. Please try again.", "No file found");
                        }
                    }
                }
                // CheckIfCreditFileRegistered tests for this null before using the document.
                return null;


            }
            else
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.MessageBox.Show("Credit file not found at the path given. " +
                    "\r\nPlease enter a valid path to your credit file in the Settings page.",
                    "No path found",
                    buttons);

                return null;
            }
        }

        /// <summary>
        /// A credits value that is not a whole number makes Int32.Parse throw a FormatException.
        /// </summary>
        private int GetRemainingPageNumbers(XDocument file)
        {
            //credits count.
            return Int32.Parse(file.Descendants("credits").FirstOrDefault().Value);
        }

        /// <summary>
        /// Registers the file only when CheckValidityOfCreditFile finds it generated fewer than
        /// seven days ago: sets location and dateRegistered, saves, and loads the remaining count
        /// into GlobalVars. Returns false with a dialog when the file is too old or the save fails.
        /// </summary>
        public bool SetFilePathInCreditFile(string path)
        {
            XDocument file = GetCreditFile(path);
            if (CheckValidityOfCreditFile(file))
            {
                try
                {
                    // HavePageCredits later requires this stored location to equal the Settings
                    // path exactly.
                    file.Descendants("location").FirstOrDefault().Value = path;
                    // Written in the current culture's format; readers only compare it with "-".
                    file.Descendants("dateRegistered").FirstOrDefault().Value = DateTime.Today.ToString();
                    var encryptedText = Encrypt(file.ToString(), "REPLACE-WITH-KEY");

                    // The target path comes from GlobalVars.pathToPageCreditFile rather than the
                    // path argument, and refreshes the fields the write methods use.
                    pathWithoutFilename = System.IO.Path.GetDirectoryName(GlobalVars.pathToPageCreditFile);
                    creditFileName = System.IO.Path.GetFileName(GlobalVars.pathToPageCreditFile);


                    File.WriteAllText(Path.Combine(pathWithoutFilename, creditFileName), encryptedText);
                    GlobalVars.pageCreditFileRegistered = true;
                    GlobalVars.pageCreditsRemaining = GetRemainingPageNumbers(file);
                    MessageBox.Show("Credit File Successfully registered.", "Solrazo Word to S1000D");




                }
                catch (Exception x)
                {

                    MessageBox.Show("Failed to save file. Exception was \r\n" + x.ToString());
                    return false;
                }
                return true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(
                    "Credit File has expired becuase it was not registered in time. Please contact licensing@vendor.example.", 
                    "Registration for Credit File Expired!");
                GlobalVars.pageCreditFileRegistered = false;
                return false;
            }

        }

        /// <summary>
        /// Loads the credit count into GlobalVars and returns whether dateRegistered holds anything
        /// other than "-".
        /// </summary>
        public bool CheckIfCreditFileRegistered(string path)
        {
            XDocument file = GetCreditFile(path);
            if (file != null)
            {
                string date = "-";


                try
                {
                    date = file.Descendants("dateRegistered").FirstOrDefault().Value;
                    GlobalVars.pageCreditsRemaining = Int32.Parse(file.Descendants("credits").FirstOrDefault().Value);
                }
                catch
                {
                    MessageBox.Show("Could not read Credit File", "Error");
                }

                // If dateRegistered could not be read, date is still "-" here, so the result is
                // false.
                if (date != "-")
                {
                    return true;
                }
                else
                {
                    // the date registered in the page credit file was a hyphen so it was NEVER registered.
                    return false;
                }
            }
            else
            {
               MessageBox.Show("Credit file returning false.");
               return false;
            }
        }

        /// <summary>
        /// Parses dateGenerated in en-GB culture with either slash or dash separators plus an
        /// HH:mm:ss time; a parse failure shows a dialog and returns false.
        /// </summary>
        private bool CheckValidityOfCreditFile(XDocument creditFile)
        {
            //Date valid format is 01/12/2020 ( dd/MM/yyyy )
            try
            {
                var date = creditFile.Descendants("dateGenerated").FirstOrDefault().Value;


                var dateFormats = new[] { "dd/MM/yyyy HH:mm:ss", "dd-MM-yyyy HH:mm:ss" };

                DateTime result = DateTime.ParseExact(date, dateFormats, new System.Globalization.CultureInfo("en-GB"),
                               System.Globalization.DateTimeStyles.None);

                TimeSpan daysSinceCreation = DateTime.Now.Subtract(result);

                // TimeSpan.Days truncates, so 6 days 23 hours counts as 6 and passes, while
                // exactly 7 days fails.
                if (daysSinceCreation.Days < 7)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Could not check validity of credit file. Error was " + ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Gate run before a conversion: needs a configured path, a registered file, a registered
        /// location equal to the Settings path, and at least one credit. Each failure shows a
        /// dialog, writes a "fail" line to the validation window and returns false.
        /// </summary>
        public bool HavePageCredits()
        {
            if (GlobalVars.pathToPageCreditFile != string.Empty)
            {
                // Refreshes GlobalVars from disk so the checks below use the current count and
                // registration.
                GetPageCreditInformation();
                if (GlobalVars.pageCreditFileRegistered == false)
                {
                    System.Windows.Forms.MessageBox.Show("Your Page Credit File is not registered. Please Register the page setting file in Settings. You just need to do this once.", "Solrazo Word to S1000D");
                    GlobalVars.valWindow.writeToWindow("\n ----- Page Credit File not registered. Aborting conversion -----\n", "fail");
                    return false;
                }
                else
                {
                    // Exact, case-sensitive comparison of the two path strings.
                    if (GlobalVars.pageCreditFileRegisteredLocation != GlobalVars.pathToPageCreditFile)
                    {
                        System.Windows.Forms.MessageBox.Show("Your Page Credit File's Registered location is not the same as the file path shown in the Settings page.\r\nIt was registered to: " + GlobalVars.pageCreditFileRegisteredLocation, "Solrazo Word to S1000D");
                        GlobalVars.valWindow.writeToWindow("\n ----- Page Credit File's Registered location is not the same as the file path in Settings page. Aborting conversion -----\n", "fail");
                        return false;
                    }
                }

                if (GlobalVars.pageCreditsRemaining > 0)
                {
                    // A count from 1 to 99 still passes but shows a warning; for example 50 warns
                    // and returns true, while 0 returns false below.
                    if (GlobalVars.pageCreditsRemaining < 100)
                    {
                        System.Windows.Forms.MessageBox.Show("You have " + GlobalVars.pageCreditsRemaining.ToString() + " page conversion credits remaining. Please contact us for more credits.", "Low Credit Warning");
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("You have no page conversion credits remaining. Please contact us for more credits.", "Solrazo");
                    GlobalVars.valWindow.writeToWindow("!!! Page Credit limit reached. Please contact licensing@vendor.example !!!", "fail");
                    return false;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("No Page Credit file path specified in Settings. Please provide a path to the Credit file...", "Solrazo");
                GlobalVars.valWindow.writeToWindow("\n ----- No Credit File location found. Aborting conversion -----\n", "fail");
                return false;
            }
            return true;
        }






        //////// ENCRYPTION 


        private string Decrypt(string input, string key)
        {
            try //Accounts for a file that has been edited - For example, a file only containing characters "testing". It was throwing an error when trying to decrypt it.
            {
                // Malformed Base64 or a decryption failure lands in the catch below; the null
                // returned makes XDocument.Parse in GetCreditFile throw, which counts as one
                // failed attempt there.
                byte[] inputArray = Convert.FromBase64String(input);
                TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider();
                tripleDES.Key = Encoding.UTF8.GetBytes(key);
                tripleDES.Mode = CipherMode.ECB;
                tripleDES.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransform = tripleDES.CreateDecryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(inputArray, 0, inputArray.Length);
                tripleDES.Clear();

                return Encoding.UTF8.GetString(resultArray);
            
            }
            catch
            {
                
                MessageBox.Show("Could not decrypt the file.");
                return null;
            }
        }

        /// <summary>
        /// Inverse of Decrypt: encrypts the UTF-8 bytes with Triple DES in ECB mode and PKCS7
        /// padding, then returns Base64 so the file holds plain text.
        /// </summary>
        public static string Encrypt(string input, string key)
        {


            byte[] inputArray = UTF8Encoding.UTF8.GetBytes(input);
            TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider();
            tripleDES.Key = UTF8Encoding.UTF8.GetBytes(key);
            tripleDES.Mode = CipherMode.ECB;
            tripleDES.Padding = PaddingMode.PKCS7;
            ICryptoTransform cTransform = tripleDES.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(inputArray, 0, inputArray.Length);
            tripleDES.Clear();
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }
    }
}
