// Example host: does Word's part for the add-in and no more. It creates the Word stand-in with a
// document (the .docx named on the command line, else a new blank one), starts the add-in, shows
// the ribbon built through ThisRibbonCollection (pressing a button raises its Click), the active
// document's text (selecting text there selects the same range in Word's Selection), and each
// custom task pane the add-in adds and makes visible.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Word = Microsoft.Office.Interop.Word;

namespace Host
{
    class HostForm : Form
    {
        readonly Word.Application app = new Word.Application();
        readonly CustomTaskPaneCollection panes = new CustomTaskPaneCollection();
        readonly RichTextBox text = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, BackColor = Color.White, HideSelection = false, Font = new Font(FontFamily.GenericSansSerif, 10) };
        readonly Label status = new Label { Dock = DockStyle.Bottom, Height = 22 };
        readonly TabControl paneTabs = new TabControl { Dock = DockStyle.Right, Width = 300, Visible = false };
        int[] lineStarts = new int[0];   // document position where each shown paragraph starts
        string shown;
        bool redrawing;                  // a redraw moves the text box's selection, never Word's

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new HostForm(args.Length > 0 ? Path.GetFullPath(args[0]) : null));
        }

        HostForm(string docPath)
        {
            Text = "Word (stand-in)";
            Size = new Size(1400, 860);
            if (docPath == null) app.Documents.Add(); else app.Documents.Open(docPath);

            panes.VisibleChanged += (s, e) => ShowPane((CustomTaskPane)s);
            S1000Dconverter.ThisAddIn addIn = new S1000Dconverter.ThisAddIn(app, panes);
            FormClosed += (s, e) => addIn.OnShutdown();

            Controls.Add(text);
            Controls.Add(new Splitter { Dock = DockStyle.Right });
            Controls.Add(paneTabs);
            Controls.Add(status);
            foreach (RibbonBase ribbon in addIn.CreateRibbonObjects())
                foreach (RibbonTab tab in ribbon.Tabs) Controls.Add(RibbonStrip(tab));

            text.SelectionChanged += (s, e) => { if (!redrawing) SelectInWord(); };
            Timer refresh = new Timer { Interval = 1000 };
            refresh.Tick += (s, e) => ShowDocument();
            refresh.Start();
            ShowDocument();
        }

        // The ribbon tab: its groups' buttons with their labels; separators as gaps.
        Control RibbonStrip(RibbonTab tab)
        {
            GroupBox box = new GroupBox { Dock = DockStyle.Top, Height = 110, Text = tab.Label };
            FlowLayoutPanel row = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            box.Controls.Add(row);
            foreach (RibbonGroup group in tab.Groups)
            {
                box.Text = tab.Label + "  |  " + group.Label;
                foreach (RibbonControl item in group.Items)
                {
                    RibbonButton rb = item as RibbonButton;
                    if (rb == null) { row.Controls.Add(new Label { Width = 2, Height = 70, BorderStyle = BorderStyle.Fixed3D }); continue; }
                    Button b = new Button { Text = rb.Label.Trim(), Name = rb.Name, Size = new Size(150, 70), Image = rb.ShowImage ? rb.Image : null, TextImageRelation = TextImageRelation.ImageAboveText };
                    b.Click += (s, e) => Press(rb);
                    row.Controls.Add(b);
                }
            }
            return box;
        }

        // Word catches what an add-in's ribbon handler throws; so does the host (and says it).
        void Press(RibbonButton rb)
        {
            try { rb.PerformClick(); }
            catch (Exception ex) { MessageBox.Show(ex.ToString(), "Add-in error in " + rb.Label.Trim()); }
            ShowDocument();
        }

        void ShowPane(CustomTaskPane pane)
        {
            TabPage page = paneTabs.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Tag == pane);
            if (pane.Visible && page == null)
            {
                page = new TabPage(pane.Title) { Tag = pane, AutoScroll = true };   // panes are tall: scroll
                page.Controls.Add(pane.Control);
                paneTabs.TabPages.Add(page);
                paneTabs.SelectedTab = page;
            }
            else if (!pane.Visible && page != null)
            {
                page.Controls.Remove(pane.Control);
                paneTabs.TabPages.Remove(page);
            }
            paneTabs.Visible = paneTabs.TabPages.Count > 0;
        }

        // The active document's paragraphs, one line each; redrawn when the text changed.
        void ShowDocument()
        {
            Word.Document doc;
            try { doc = app.ActiveDocument; } catch { return; }
            StringBuilder sb = new StringBuilder();
            System.Collections.Generic.List<int> starts = new System.Collections.Generic.List<int>();
            foreach (Word.Paragraph p in doc.Paragraphs)
            {
                starts.Add(p.Range.Start);
                sb.Append(p.Range.Text.TrimEnd('\r', '\a').Replace('\r', ' ').Replace('\a', ' ').Replace('\v', ' ')).Append('\n');
            }
            Text = "Word (stand-in) - " + Path.GetFileName(doc.FullName);
            if (sb.ToString() == shown) return;
            shown = sb.ToString();
            lineStarts = starts.ToArray();
            redrawing = true;
            text.Text = shown;
            redrawing = false;
        }

        // The text box's selection, mapped to document positions, becomes Word's Selection.
        void SelectInWord()
        {
            if (lineStarts.Length == 0) return;
            try
            {
                app.ActiveDocument.Range(ToDoc(text.SelectionStart), ToDoc(text.SelectionStart + text.SelectionLength)).Select();
                Word.Range sel = app.Selection.Range;
                status.Text = "Word Selection: " + sel.Start + "-" + sel.End + " \"" + sel.Text + "\"";
            }
            catch { }
        }

        int ToDoc(int index)
        {
            int line = Math.Min(text.GetLineFromCharIndex(index), lineStarts.Length - 1);
            int offset = index - text.GetFirstCharIndexFromLine(line), p = lineStarts[line];
            // A content control's marks take a position each but no character: step over them.
            while (app.ActiveDocument.Range(lineStarts[line], p).Text.Length < offset) p++;
            return p;
        }
    }
}
