/*
 * Exercises the settings dialog and the plain ribbon buttons end to end. Each test calls
 * TestHome.Fresh to lay down a new home folder and reset GlobalVars, then starts the add-in
 * through WordHost inside Ui.Run and clicks a ribbon button. Settings opens the dialog by
 * registering a SettingsForm handler before the click and runs the test's actions on the dialog's
 * own message loop; every action ends by closing the dialog with OK or Cancel. Results are checked
 * afterwards against the settings XML file, GlobalVars, control values captured in locals, message
 * box texts caught by handlers queued before each press, and the lines an external opener writes
 * to the log file named by XDG_OPEN_LOG.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using S1000Dconverter;
using Xunit;

namespace Tests
{
    /// <summary>Settings dialog jobs S1-S7 (SettingsForm, FormProjectRename, ReadWriteSettings) and the
    /// ribbon's plain buttons R3-R8, through Ribbon1's handlers on the shipped settings file.</summary>
    public class SettingsAndRibbonTests
    {
        /// <summary>
        /// The tests read and rewrite this file directly with XElement, apart from the add-in's own
        /// reading and writing.
        /// </summary>
        static string SettingsFile { get { return Path.Combine(TestHome.Solrazo, "Settings", "Settings.xml"); } }

        [Fact]
        public void OpenShowsTheDefaultProjectsValues()
        {
            TestHome.Fresh();
            string[] names = { "comboBoxProject", "comboBoxSchema", "TextBoxOrig", "TextBoxRPCCage", "TextBoxLanguage", "TextBoxCountry",
                "TextBoxSecurity", "TextBoxDMIssue", "TextBoxInWorkNumber", "TextBoxSequenceNumber", "TextBoxFigures", "BrexTextBoxMI" };
            // Filled inside the dialog callback and asserted only after Settings returns, once the
            // dialog is closed.
            string[] shown = null;
            bool containerDmc = false;
            Settings(f =>
            {
                shown = names.Select(n => Ui.Find<Control>(f, n).Text).ToArray();
                containerDmc = Ui.Find<CheckBox>(f, "CheckBoxForceContainerDMC").Checked;
                Ui.Press(f, "ButtonCancel");
            });
            Assert.Equal(new[] { "Default Project", "S1000D 4.2 XML", "A1234", "B5678", "en", "US", "01", "001", "00", "00001", "fig-", "S1000D" }, shown);
            Assert.True(containerDmc);
        }

        [Fact]
        public void ChoosingAnotherProjectLoadsItsValues()
        {
            TestHome.Fresh();
            // The added copy differs from the default project in schema and orig, so loading it
            // visibly changes both fields.
            AddProject("Second Project", "S1000D 2.3 XML", "C9999");
            string orig = null, schema = null;
            Settings(f =>
            {
                ChooseProject(f, "Second Project");
                orig = Ui.Find<TextBox>(f, "TextBoxOrig").Text;
                schema = Ui.Find<ComboBox>(f, "comboBoxSchema").Text;
                Ui.Press(f, "ButtonCancel");
            });
            Assert.Equal("C9999", orig);
            Assert.Equal("S1000D 2.3 XML", schema);
            Assert.Equal("Second Project", GlobalVars.projectName);
        }

        [Fact]
        public void Is41FollowsTheProjectSwitchedTo()
        {
            TestHome.Fresh();
            // is41 is read once after switching to this 4.1 project and again after switching back
            // to the 4.2 default, so it must follow each switch and not just be set once.
            AddProject("Old Project", "S1000D 4.1 XML", "D1111");
            bool after41 = false;
            Settings(f =>
            {
                ChooseProject(f, "Old Project");
                after41 = GlobalVars.is41;
                ChooseProject(f, "Default Project");
                Ui.Press(f, "ButtonCancel");
            });
            Assert.True(after41);
            Assert.False(GlobalVars.is41);
        }

        [Fact]
        public void RenameRenamesTheProjectInTheSettingsFile()
        {
            TestHome.Fresh();
            List<string> listed = null;
            Settings(f =>
            {
                Ui.WhenForm("FormProjectRename", r =>
                {
                    Ui.Find<TextBox>(r, "TextBoxProjName").Text = "Renamed Project";
                    Ui.Press(r, "ButtonSaveProjName");
                });
                Ui.Press(f, "ButtonNewProject");
                listed = Ui.Find<ComboBox>(f, "comboBoxProject").Items.Cast<object>().Select(o => o.ToString()).ToList();
                Ui.Press(f, "ButtonCancel");
            });
            Assert.Equal(new[] { "Renamed Project" }, XElement.Load(SettingsFile).Descendants("projectName").Select(e => e.Value));
            Assert.Equal(new[] { "Renamed Project" }, listed);
        }

        [Fact]
        public void ChooseButtonsFillTheirBoxAndGlobalVars()
        {
            TestHome.Fresh();
            // Each entry names a button, the box it fills, the tab page selected before pressing
            // so that the button's page is shown, and a getter for the GlobalVars field that must
            // receive the same path.
            var choose = new[]
            {
                new { Button = "ButtonDMRLselect", Box = "TextBoxDMRLfile", Tab = 0, Global = (Func<string>)(() => GlobalVars.pathToDMRL) },
                new { Button = "ButtonPageCreditSelect", Box = "TextBoxPageCredit", Tab = 0, Global = (Func<string>)(() => GlobalVars.pathToPageCreditFile) },
                new { Button = "buttonChooseToolCIR", Box = "textBoxToolsCIRfile", Tab = 1, Global = (Func<string>)(() => GlobalVars.pathToCIR_tools) },
                new { Button = "ButtonSparesChoose", Box = "textBoxSparesCIRfile", Tab = 1, Global = (Func<string>)(() => GlobalVars.pathToCIR_spares) },
                new { Button = "buttonSuppliesChoose", Box = "textBoxSuppliesCIRfile", Tab = 1, Global = (Func<string>)(() => GlobalVars.pathToCIR_supplies) },
                new { Button = "burronWarningsChoose", Box = "textBoxWarningsCIRfile", Tab = 1, Global = (Func<string>)(() => GlobalVars.pathToCIR_warnings) },
                new { Button = "buttonCautionChoose", Box = "textBoxCautionsCIRfile", Tab = 1, Global = (Func<string>)(() => GlobalVars.pathToCIR_cautions) },
            };
            string folder = Path.Combine(TestHome.Home, "picked");
            Directory.CreateDirectory(folder);
            var got = new List<string[]>();
            Settings(f =>
            {
                foreach (var c in choose)
                {
                    // Each button picks its own file, named after the button, so a box showing
                    // another button's path fails the comparison.
                    string file = Path.Combine(folder, c.Button + ".xml");
                    File.WriteAllText(file, "<x/>");
                    Ui.Find<TabControl>(f, "tabControl1").SelectedIndex = c.Tab;
                    // Queued before each press; the handler types the file's path into the dialog
                    // that the press opens.
                    TestHome.WhenFileDialog(file);
                    Ui.Press(f, c.Button);
                    got.Add(new[] { file, Ui.Find<TextBox>(f, c.Box).Text, c.Global() });
                }
                Ui.Press(f, "ButtonCancel");
            });
            // The count check confirms that all seven buttons were pressed and recorded.
            Assert.Equal(choose.Length, got.Count);
            foreach (string[] g in got) Assert.Equal(new[] { g[0], g[0] }, new[] { g[1], g[2] });
        }

        [Fact]
        public void OkSavesEveryFieldAndWritesDefaultsIntoTheShells()
        {
            TestHome.Fresh();
            // Box -> element of the project's template in the settings file.
            var fields = new Dictionary<string, string>
            {
                { "TextBoxOrig", "orig" }, { "TextBoxRPCCage", "rpc" }, { "TextBoxLanguage", "language" }, { "TextBoxCountry", "country" },
                { "TextBoxSecurity", "security" }, { "TextBoxDMIssue", "issue" }, { "TextBoxInWorkNumber", "inwork" },
                { "TextBoxICNshortCage", "icnformatfirst" }, { "TextBoxICN2", "icnformatsecond" }, { "TextBoxDMRLfile", "dmrl" },
                { "TextBoxFigures", "figureref" }, { "TextBoxTables", "tableref" }, { "TextBoxSupportEquip", "supequipmentref" },
                { "TextBoxSpares", "spareref" }, { "TextBoxSupplies", "supplyref" }, { "TextBoxFigNumber", "fignumberformat" },
                { "TextBoxTableNumber", "tabnumberformat" }, { "TextBoxSupEqNumber", "supeqnumberformat" },
                { "TextBoxSpareNumber", "sparesnumberformat" }, { "TextBoxSupplyNumber", "suppliesnumberformat" },
                { "BrexTextBoxMI", "modelic" }, { "BrexTextBoxSD", "sdc" }, { "BrexTextBoxSys", "chapnum" }, { "BrexTextBoxSubSys", "section" },
                { "BrexTextBoxSubSubSys", "subsect" }, { "BrexTextBoxUnit", "subject" }, { "BrexTextBoxDC", "discode" },
                { "BrexTextBoxDCV", "discodev" }, { "BrexTextBoxInfoCode", "incode" }, { "BrexTextBoxInfoCV", "incodev" },
                { "BrexTextBoxLoc", "itemloc" }, { "textBoxToolsCIRfile", "toolCir" }, { "textBoxSparesCIRfile", "spareCir" },
                { "textBoxSuppliesCIRfile", "supplyCir" }, { "textBoxWarningsCIRfile", "warningCir" }, { "textBoxCautionsCIRfile", "cautionCir" },
            };
            Settings(f =>
            {
                foreach (string box in fields.Keys) Ui.Find<TextBox>(f, box).Text = "v-" + fields[box];
                // These three fields fall outside the prefix scheme. They are checked against
                // icnnextavailablenumber, defaultSchema and forceContainerDMC ("no" for a cleared
                // box).
                Ui.Find<TextBox>(f, "TextBoxSequenceNumber").Text = "00042";
                Ui.Find<ComboBox>(f, "comboBoxSchema").Text = "S1000D 4.1 XML";
                Ui.Find<CheckBox>(f, "CheckBoxForceContainerDMC").Checked = false;
                Ui.Press(f, "ButtonOK");
                // A successful OK closes the dialog itself, so no Cancel follows it here.
                Assert.False(f.Visible);
            });
            // Single fails if saving added a second template to the file.
            XElement project = XElement.Load(SettingsFile).Descendants("template").Single();
            foreach (string element in fields.Values) Assert.Equal("v-" + element, project.Descendants(element).Single().Value);
            Assert.Equal("00042", project.Element("icnnextavailablenumber").Value);
            Assert.Equal("S1000D 4.1 XML", project.Element("defaultSchema").Value);
            Assert.Equal("no", project.Element("forceContainerDMC").Value);
            Assert.Equal("Yes", project.Element("isDefault").Value);
            // Saving a 4.1 schema with the box cleared updates both flags at once, without a
            // reread of the file.
            Assert.True(GlobalVars.is41);
            Assert.False(GlobalVars.UseDMCforContentControl);
            // OK also rewrites the data module shells. Each of the eight must contain every
            // identity value, either as a quoted attribute value or as element text between > and
            // <.
            string[] shells = Directory.GetFiles(Path.Combine(TestHome.Solrazo, "DMshells"));
            Assert.Equal(8, shells.Length);
            foreach (string shell in shells)
            {
                string xml = File.ReadAllText(shell);
                foreach (string v in new[] { "v-orig", "v-rpc", "v-security", "v-language", "v-country", "v-issue", "v-inwork", "v-modelic", "v-itemloc" })
                    Assert.True(xml.Contains("\"" + v + "\"") || xml.Contains(">" + v + "<"), Path.GetFileName(shell) + " lacks " + v);
            }
        }

        [Fact]
        public void OkWithAnEmptyRequiredFieldRefusesAndCancelClosesWithoutSaving()
        {
            TestHome.Fresh();
            // This snapshot shows that the refused OK followed by Cancel writes nothing.
            string before = File.ReadAllText(SettingsFile);
            string message = null;
            bool stayedOpen = false;
            Settings(f =>
            {
                // The changed orig would show up in the file if anything were saved, while the
                // emptied security field is what triggers the refusal.
                Ui.Find<TextBox>(f, "TextBoxOrig").Text = "Z0000";
                Ui.Find<TextBox>(f, "TextBoxSecurity").Text = "";
                Ui.WhenMessageBox(m => message = m);
                Ui.Press(f, "ButtonOK");
                // A dialog that is still visible here means the refusal kept it open.
                stayedOpen = f.Visible;
                Ui.Press(f, "ButtonCancel");
            });
            Assert.Equal("Please enter values in all fields.", message);
            Assert.True(stayedOpen);
            Assert.Equal(before, File.ReadAllText(SettingsFile));
        }

        [Fact]
        public void CreditFileRegistrationRefusesWithoutAVendorFileAndPurchaseOpensItsMail()
        {
            TestHome.Fresh();
            // Clearing the log means that Opened sees only lines from this test.
            ClearOpenLog();
            var messages = new List<string>();
            string missing = Path.Combine(TestHome.Home, "no-credits.txt");
            Settings(f =>
            {
                // The first press, with an empty path box, supplies messages[0].
                Ui.WhenMessageBox(messages.Add);
                Ui.Press(f, "buttonRegisterCreditFile");
                Ui.Find<TextBox>(f, "TextBoxPageCredit").Text = missing;
                // Six handlers are queued because the second press may show several boxes; only
                // the first and the last of its messages are checked.
                for (int i = 0; i < 6; i++) Ui.WhenMessageBox(messages.Add);
                Ui.Press(f, "buttonRegisterCreditFile");
                Ui.Press(f, "ButtonPurchaseCredits");
                Ui.Press(f, "ButtonCancel");
            });
            Assert.Equal("Please enter a file path to the credit file, then register the file.", messages[0]);
            Assert.StartsWith("Credit file not found at the path given.", messages[1]);
            Assert.Equal("Could not register credit file.", messages.Last());
            // The failed registration must not create the missing file.
            Assert.False(File.Exists(missing));
            // The purchase button's mail link must be among the opened targets.
            Assert.Contains(Opened(), l => l.StartsWith("mailto:info@vendor.example?subject=Solrazo S1000D for Word - Page credits"));
        }

        [Fact]
        public void SavedShowContainerDmcReachesGlobalVarsAfterARestart()
        {
            TestHome.Fresh();
            XElement settings = XElement.Load(SettingsFile);
            // "no" is stored first, so the later tick of the box is a real change that OK has to
            // save.
            settings.Descendants("forceContainerDMC").Single().Value = "no";
            settings.Save(SettingsFile);
            Settings(f =>
            {
                Ui.Find<CheckBox>(f, "CheckBoxForceContainerDMC").Checked = true;
                Ui.Press(f, "ButtonOK");
            });
            // Restart: GlobalVars starts over; the ribbon rereads the settings file on its next click.
            typeof(GlobalVars).TypeInitializer.Invoke(null, null);
            // After the reset the flag holds its initial value, and nothing has reread the file
            // yet.
            Assert.False(GlobalVars.UseDMCforContentControl);
            Settings(f => Ui.Press(f, "ButtonCancel"));
            Assert.True(GlobalVars.UseDMCforContentControl);
        }

        [Fact]
        public void OpenDmrlInExcelWithoutADmrlPathAsksForOne()
        {
            TestHome.Fresh();
            // The shipped settings give no DMRL path, so the button asks for one instead of
            // opening anything.
            Assert.Equal("Please enter a DMRL path in the Settings dialog first.", MessageOf("Open DMRL in Excel"));
        }

        [Fact]
        public void OpenOutputFolderOpensItOrSaysItIsMissing()
        {
            TestHome.Fresh();
            ClearOpenLog();
            string message = null;
            Ui.Run(() =>
            {
                WordHost word = WordHost.Start();
                word.Button("Open Output Folder").PerformClick();
                Directory.Delete(GlobalVars.pathToOutput, true);
                Ui.WhenMessageBox(m => message = m);
                word.Button("Open Output Folder").PerformClick();
            });
            Assert.Equal(new[] { Path.Combine(TestHome.Solrazo, "Output") }, Opened());
            Assert.Equal("Output Directory not found!", message);
        }

        [Fact]
        public void ConnectShowsItsMessage()
        {
            TestHome.Fresh();
            Assert.Equal("To enable the integration to the Solrazo S1000D Suite CSDB, please contact us.\r\n info@vendor.example",
                MessageOf("Connect to Solrazo S1000D Suite"));
        }

        [Fact]
        public void UserGuideAndSupportOpenTheirAddresses()
        {
            TestHome.Fresh();
            ClearOpenLog();
            Ui.Run(() =>
            {
                WordHost word = WordHost.Start();
                word.Button("View User Guide").PerformClick();
                word.Button("Support").PerformClick();
            });
            // Waits for both lines because the opener runs in a separate process; their order is
            // not checked.
            List<string> opened = Opened(2);
            Assert.Contains("https://userguide.example", opened);
            Assert.Contains("https://support.example/servicedesk/customer/portal/2/group/7/create/264", opened);
        }

        /// <summary>Opens the Settings dialog from the ribbon (in Ui.Run); act must close it. act runs
        /// from the dialog's own message loop (not inside Ui's timer tick, which Mono does not re-enter),
        /// so the message boxes and dialogs it opens are answered too.</summary>
        static void Settings(Action<Form> act)
        {
            // The SettingsForm handler is registered before the click. BeginInvoke queues act to
            // run once the dialog's loop is pumping messages.
            Ui.Run(() =>
            {
                WordHost word = WordHost.Start();
                Ui.WhenForm("SettingsForm", f => f.BeginInvoke(new MethodInvoker(() =>
                {
                    // On an exception the dialog is closed so that its modal loop ends and Ui.Run
                    // can return; the rethrow then fails the test with the original error.
                    try { act(f); }
                    catch { f.Close(); throw; }
                })));
                word.Button("Settings and Config.").PerformClick();
            });
        }

        /// <summary>The message the ribbon button shows, with Word started.</summary>
        static string MessageOf(string button)
        {
            string message = null;
            Ui.Run(() =>
            {
                WordHost word = WordHost.Start();
                // Only the first message box the click shows is captured.
                Ui.WhenMessageBox(m => message = m);
                word.Button(button).PerformClick();
            });
            return message;
        }

        /// <summary>Picks the project in the combo as the user does: select it, close the drop-down.</summary>
        static void ChooseProject(Form f, string name)
        {
            ComboBox combo = Ui.Find<ComboBox>(f, "comboBoxProject");
            // Setting SelectedItem from code raises no DropDownClosed event. The protected
            // OnDropDownClosed is therefore invoked by reflection to fire the handler that a
            // user's closing of the list would fire.
            combo.SelectedItem = name;
            typeof(ComboBox).GetMethod("OnDropDownClosed", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(combo, new object[] { EventArgs.Empty });
        }

        /// <summary>A copy of the shipped project under another name, not the default.</summary>
        static void AddProject(string name, string schema, string orig)
        {
            XElement settings = XElement.Load(SettingsFile);
            // The XElement copy constructor copies the shipped template deeply, so editing the
            // copy leaves the original untouched.
            XElement copy = new XElement(settings.Descendants("template").First());
            // Clearing isDefault keeps the shipped project as the one loaded when the dialog
            // opens.
            copy.Element("isDefault").Value = "";
            copy.Element("projectName").Value = name;
            copy.Element("defaultSchema").Value = schema;
            copy.Element("orig").Value = orig;
            settings.Element("projecttemplates").Add(copy);
            settings.Save(SettingsFile);
        }

        /// <summary>
        /// The external opener writes each target it opens to this file, one target per line.
        /// </summary>
        static string OpenLog { get { return Environment.GetEnvironmentVariable("XDG_OPEN_LOG"); } }

        static void ClearOpenLog()
        {
            if (File.Exists(OpenLog)) File.Delete(OpenLog);
        }

        /// <summary>The lines the xdg-open stand-in logged (it runs apart: wait for count lines).</summary>
        static List<string> Opened(int count = 1)
        {
            // Polls every 50 ms for up to ten seconds until the log holds at least count lines.
            DateTime end = DateTime.Now.AddSeconds(10);
            while ((!File.Exists(OpenLog) || File.ReadAllLines(OpenLog).Length < count) && DateTime.Now < end) Thread.Sleep(50);
            Thread.Sleep(200);
            return File.Exists(OpenLog) ? File.ReadAllLines(OpenLog).ToList() : new List<string>();
        }
    }
}
