using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using S1000Dconverter;
using Word = Microsoft.Office.Interop.Word;

namespace Tests
{
    /// <summary>
    /// Each test's Documents folder and a started add-in. Mono reads Documents (= $HOME) once per
    /// process, so test.sh gives the whole run one temporary HOME (and sets S1000D_TEST_HOME to it);
    /// TestHome.Fresh() lays $HOME/Solrazo anew from the repo's Solrazo/ folder, puts the built
    /// s1kd-validate.exe into $HOME/Solrazo/s1kd/, resets GlobalVars and closes leftover forms.
    /// </summary>
    public static class TestHome
    {
        public static string Home { get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal); } }
        public static string Solrazo { get { return Path.Combine(Home, "Solrazo"); } }
        static string Bin { get { return Path.GetDirectoryName(typeof(TestHome).Assembly.Location); } }

        public static void Fresh()
        {
            if (Environment.GetEnvironmentVariable("S1000D_TEST_HOME") != Home)
                throw new InvalidOperationException("Run the tests through test.sh (it sets a temporary HOME).");
            Ui.CloseAll();
            if (Directory.Exists(Solrazo)) Directory.Delete(Solrazo, true);
            Copy(Path.Combine(RepoRoot(), "Solrazo"), Solrazo);
            string validator = Path.Combine(Bin, "s1kd-validate.exe");
            Directory.CreateDirectory(Path.Combine(Solrazo, "s1kd"));
            File.Copy(validator, Path.Combine(Solrazo, "s1kd", "s1kd-validate.exe"), true);
            // GlobalVars is static: run its initialisers again so no test sees another's values.
            typeof(GlobalVars).TypeInitializer.Invoke(null, null);
            GlobalVars.valWindow = null;   // no initialiser, and CloseAll has disposed it
        }

        /// <summary>The settings file reread, as the ribbon does before its licence checks
        /// (ReadWriteSettings is internal, hence reflection).</summary>
        public static void ReadSettings()
        {
            Type settings = typeof(GlobalVars).Assembly.GetType("S1000Dconverter.ReadWriteSettings");
            settings.GetMethod("readDefaultsFromSettingsFile").Invoke(Activator.CreateInstance(settings), new object[] { string.Empty });
        }

        /// <summary>Sets one value of the default project in the settings file.</summary>
        public static void Setting(string name, string value)
        {
            XDocument settings = XDocument.Load(GlobalVars.pathToTemplates);
            settings.Descendants("template").First().Element(name).Value = value;
            settings.Save(GlobalVars.pathToTemplates);
        }

        /// <summary>A data module's xsi:noNamespaceSchemaLocation.</summary>
        public static string SchemaLocation(XDocument dm)
        {
            return (string)dm.Root.Attributes().First(a => a.Name.LocalName == "noNamespaceSchemaLocation");
        }

        /// <summary>The data module code boxes of NewDMform and RefDMForm, in code order.</summary>
        public static readonly string[] CodeBoxes = { "TextBoxMI", "TextBoxSD", "TextBoxSys", "TextBoxSubSys", "TextBoxSubSubSys",
            "TextBoxUnit", "TextBoxDC", "TextBoxDCV", "TextBoxInfoCode", "TextBoxInfoCV", "TextBoxLoc" };

        /// <summary>The pane docked in a shown form of that size, as the host docks panes.</summary>
        public static void ShowDocked(UserControl pane, int width, int height, string title = "")
        {
            Form host = new Form { Width = width, Height = height, Text = title };
            pane.Dock = DockStyle.Fill;
            host.Controls.Add(pane);
            host.Show();
        }

        /// <summary>Mono's OpenFileDialog is a form of its own (CommonDialog+DialogForm): type the
        /// path into its file name box and press its Open button.</summary>
        public static void WhenFileDialog(string path)
        {
            Ui.When("a file dialog", f => f.GetType().Name == "DialogForm", f =>
            {
                object dialog = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                Func<string, object> field = n => typeof(FileDialog).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                ((ComboBox)field("fileNameComboBox")).Text = path;
                ((Button)field("openSaveButton")).PerformClick();
            });
        }

        static string RepoRoot()
        {
            DirectoryInfo d = new DirectoryInfo(Bin);
            while (d != null && !Directory.Exists(Path.Combine(d.FullName, "Solrazo"))) d = d.Parent;
            if (d == null) throw new DirectoryNotFoundException("The repo's Solrazo folder was not found.");
            return d.FullName;
        }

        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
        }
    }

    /// <summary>Word's part, as the host plays it (example/Host.cs): call Start inside Ui.Run.</summary>
    public class WordHost
    {
        public Word.Application App;
        public Word.Document Doc;
        public CustomTaskPaneCollection Panes;
        public ThisAddIn AddIn;
        public RibbonBase Ribbon;

        /// <summary>The Word stand-in with docPath opened (else a new blank document), the add-in
        /// started and its ribbon built through ThisRibbonCollection.</summary>
        public static WordHost Start(string docPath = null)
        {
            WordHost h = new WordHost();
            h.App = new Word.Application();
            h.Doc = docPath == null ? h.App.Documents.Add() : h.App.Documents.Open(docPath);
            h.Panes = new CustomTaskPaneCollection();
            h.AddIn = new ThisAddIn(h.App, h.Panes);
            h.Ribbon = h.AddIn.CreateRibbonObjects().Single();
            return h;
        }

        public RibbonButton[] Buttons
        {
            get { return Ribbon.Tabs.SelectMany(t => t.Groups).SelectMany(g => g.Items).OfType<RibbonButton>().ToArray(); }
        }

        public RibbonButton Button(string label)
        {
            return Buttons.Single(b => b.Label.Trim() == label);
        }
    }
}
