using System;
using System.IO;
using System.Linq;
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

    /// <summary>Word's part, as the host plays it (notes/host-api.md): call Start inside Ui.Run.</summary>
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
