/*
 * Decides whether the program may run by decrypting a licence file kept in a fixed subfolder of
 * the user's Personal (Documents) folder and checking it against this machine and today's date.
 * IsLicenseValid drives the sequence: it picks the machine's MAC address first, then decrypts the
 * file, then ReadLicenceFile parses it and sets the licenseExpired and MACconfirmed fields that
 * IsLicenseValid tests last. The MAC has to be chosen before decryption because both the
 * missing-file dialog and the comparison in ReadLicenceFile use it. The licence's third field is
 * stored in GlobalVars.licensedModules for other code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.IO;

namespace S1000Dconverter
{
    class LicenseManager
    {
        /// <summary>
        /// Starts true, so a licence whose date fails to convert in ReadLicenceFile's catch block
        /// still counts as expired on a fresh instance.
        /// </summary>
        bool licenseExpired = true;
        /// <summary>
        /// Whole days until expiry, set only when the expiry date is still in the future.
        /// </summary>
        double daysLeft;
        /// <summary>
        /// Two-character pieces of the six-character ddMMyy expiry field; fullYear prefixes "20",
        /// so the year always falls in the 2000s.
        /// </summary>
        char firstDigitDay;
        char secondDigitDay;
        string day = string.Empty;
        char firstDigitMonth;
        char secondDigitMonth;
        string month = string.Empty;
        char firstDigitYear;
        char secondDigitYear;
        string year = string.Empty;
        string fullYear = string.Empty;

        /// <summary>
        /// Filled by GetDefaultMacAddress in the PhysicalAddress.ToString form, hex digits with no
        /// separators, which the licence's first field must match exactly.
        /// </summary>
        string MACaddress = string.Empty;
        /// <summary>
        /// Defaults to false and becomes true only on an exact MAC match.
        /// </summary>
        bool MACconfirmed;


        // This is the method called from ValidationWindow
        public bool IsLicenseValid()
        {
            //This populates the MACaddress global variable:
            MACaddress = GetDefaultMacAddress();

            // Null means no licence file was found; the MAC has already been shown to the user so
            // one can be requested.
            string decrLic = decryptLicenseFile();
            if (decrLic != null)
            {
                // Also shows its own dialogs for a MAC mismatch, expiry, or fewer than 30 days
                // left.
                ReadLicenceFile(decrLic);
            }
            else
            {
                return false;
            }

            // Both checks must pass: a licence for another machine is rejected even when its date
            // is valid.
            if (licenseExpired) { return false; }
            if (!MACconfirmed) { return false; }

            return true;
        }



        // Get important subfolders
        private string decryptLicenseFile()
        {
            // Personal maps to the user's Documents folder on Windows; the licence is lic.txt in
            // the Settings subfolder built below.
            string appdataDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string solrazoModulesDir = System.IO.Path.Combine(appdataDir, "Solrazo");
            string settingsDir = System.IO.Path.Combine(solrazoModulesDir, "Settings");


            // Check for file
            if (System.IO.File.Exists(settingsDir + @"\lic.txt"))
            {
                // The file holds Base64 text, which Decrypt turns back into the plain licence
                // string.
                string encrLic = System.IO.File.ReadAllText(settingsDir + @"\lic.txt", Encoding.UTF8);

                // Open the decryption file
                return Decrypt(encrLic, "");
            }
            else
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                // The MAC in this message is the value the licence's first field must contain; OK
                // copies it to the clipboard so it can be sent.
                if (MessageBox.Show(
                    "No License file found in Settings folder. \r\n" +
                    "Please request a license from licensing@vendor.example giving the MAC Address shown: \r\n\r\n" +
                    MACaddress + 
                    "\r\n\r\n" +
                    "Click OK to copy the MAC address to your clipboard.",
                    "No license found",
                    buttons) == DialogResult.OK)
                {
                    Clipboard.SetText(MACaddress);
                }
                
                // Null makes IsLicenseValid reject without parsing anything.
                return null;
            }


        }

        /// <summary>
        /// Expects at least three dash-separated fields: MAC, a ddMMyy expiry, and the licensed
        /// module list. Fewer than three fields, or an expiry shorter than six characters, raises
        /// an exception out of this method.
        /// </summary>
        private void ReadLicenceFile(string decryptedlic)
        {
            string[] splitLic = decryptedlic.Split('-');
            string readMAC = splitLic[0];
            string xdate = splitLic[1];
            GlobalVars.licensedModules = splitLic[2];

            // Ordinal, case-sensitive string comparison against the address chosen at start-up.
            if (readMAC == MACaddress)
            {
                this.MACconfirmed = true;
            }
            else
            {
                // MACconfirmed stays false, but the date is still checked, so expiry dialogs can
                // follow this one.
                MessageBox.Show("MAC address of machine does not match the MAC address linked to the license file. Please delete the license file, then run the program again to display the MAC address required. Send this to licensing@vendor.example for a new license file.", "Solrazo Word to S1000D");
            }

            // Characters 0-1 are the day, 2-3 the month and 4-5 the two-digit year.
            firstDigitDay = xdate[0];
            secondDigitDay = xdate[1];
            day = firstDigitDay.ToString() + secondDigitDay.ToString();

            firstDigitMonth = xdate[2];
            secondDigitMonth = xdate[3];
            month = firstDigitMonth.ToString() + secondDigitMonth.ToString();

            firstDigitYear = xdate[4];
            secondDigitYear = xdate[5];
            year = firstDigitYear.ToString() + secondDigitYear.ToString();

            fullYear = "20" + year;

            // Any "00" part, such as an expiry field of "000000", marks a licence without expiry:
            // it counts as not expired and no date is built.
            if (day == "00" || month == "00" || year=="00")
            {
                licenseExpired = false;
            }
            else
            {
                // Non-digits or out-of-range values such as month 13 make the conversion or the
                // DateTime constructor throw; the catch leaves licenseExpired unchanged.
                try
                {
                    int licYear = Convert.ToInt32(fullYear);
                    int licMonth = Convert.ToInt32(month);
                    int licDay = Convert.ToInt32(day);

                    DateTime targetDate = new DateTime(licYear, licMonth, licDay);
                    // Strict comparison, so on the expiry day itself the licence is already
                    // expired.
                    if (DateTime.Today < targetDate)
                    {
                        var today = DateTime.Today;
                        // Both values are midnight, so TotalDays is whole; ten days before expiry
                        // gives 10, which triggers the warning below.
                        daysLeft = (targetDate - today).TotalDays;
                        licenseExpired = false;

                        // Warns only when 1 to 29 days remain.
                        if (daysLeft < 30)
                        {
                            MessageBox.Show(daysLeft.ToString() + " days remaining of license. Please contact licensing@vendor.example to renew.", "Solrazo Word to S1000D");
                        }
                    }
                    else
                    {
                        licenseExpired = true;
                        MessageBox.Show("The licence has expired. Please contact licensing@vendor.example to renew.", "Solrazo Word to S1000D");

                    }
                }
                catch
                {
                    MessageBox.Show("Invalid license file.");
                }
            
            }
        }


        // This was used when we could license by a machine with multiple MAC addresses not just one. Must also change the global variable MACaddress type from string to List<string>
        private string getMac()
        {
            string mac_dest = "";
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface adapter in nics)
            {
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    mac_dest += adapter.GetPhysicalAddress().ToString();
                }
            }

            return mac_dest;
        }


        /// <summary>
        /// Returns the address of the operational interface with the largest IPv4 bytes sent plus
        /// received.
        /// </summary>
        public string GetDefaultMacAddress()
        {
            //Dictionary to hold MAC address and Bytes Sent + Bytes Received for each NIC
            Dictionary<string, long> macAddresses = new Dictionary<string, long>();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus == OperationalStatus.Up) //only return MAC Address from active NICs
                {
                    // The indexer overwrites, so two up interfaces reporting the same address keep
                    // only the later one's traffic total.
                    macAddresses[nic.GetPhysicalAddress().ToString()] = nic.GetIPv4Statistics().BytesSent + nic.GetIPv4Statistics().BytesReceived;
                }
            }
            long maxValue = 0;
            string mac = "";
            //Loop through dictionary to determine which MAC address has had the most traffic
            foreach (KeyValuePair<string, long> pair in macAddresses)
            {
                // Strict greater-than: ties keep the earlier entry, and an interface with zero
                // traffic is never picked, leaving mac empty if every total is zero.
                if (pair.Value > maxValue)
                {
                    mac = pair.Key;
                    maxValue = pair.Value;
                }
            }
            return mac;
        }

        /// <summary>
        /// Undoes Base64, then Triple DES in ECB mode with PKCS7 padding, the settings
        /// PageCredits.Encrypt uses, and reads the result as UTF-8. Malformed Base64 throws a
        /// FormatException that is not caught here.
        /// </summary>
        private string Decrypt(string input, string key)
        {
            byte[] inputArray = Convert.FromBase64String(input);
            TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider();
            tripleDES.Key = Encoding.UTF8.GetBytes(key);
            tripleDES.Mode = CipherMode.ECB;
            tripleDES.Padding = PaddingMode.PKCS7;
            ICryptoTransform cTransform = tripleDES.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(inputArray, 0,
            inputArray.Length);
            tripleDES.Clear();
            return Encoding.UTF8.GetString(resultArray);
        }


    }
}
