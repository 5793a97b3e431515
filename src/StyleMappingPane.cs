/*
 * Lets the user build pairs of Word styles (old to new) from the current selection, store them in
 * the style mapper XML file, and apply them in batch to .docx files. The mapper XML is loaded once
 * into mapperfileXML when the pane is built. Saving a pair edits that in-memory tree, rebuilds the
 * list view from it and writes it back to disk, and batch conversion reads the same tree. The two
 * Set buttons fill the text boxes through GetCurrentStyle, and the save button needs both boxes
 * filled. Batch conversion copies each document into a sub-folder, attaches a legacy template and
 * then renames paragraph styles in the copy.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;

namespace S1000Dconverter
{
    public partial class StyleMappingPane : UserControl
    {
        #region Constructors

        /// <summary>
        /// Holds the local style name of the paragraph at the start of the selection;
        /// GetCurrentStyle writes it and the Set buttons read it straight after.
        /// </summary>
        string currentParaStyle;
        /// <summary>
        /// Set to the active Word document at construction; batch conversion later points it at
        /// each converted copy before the template is attached.
        /// </summary>
        private Word.Document currentDocument;

        /// <summary>
        /// In-memory copy of the mapper file, read as a styles element holding style elements that
        /// each have old and new children; edits reach disk only when WriteStyleToLogIfUnique
        /// saves.
        /// </summary>
        XDocument mapperfileXML;

        string folderPath;

        public StyleMappingPane()
        {
            currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
            // Loading must come before PopulateListBox, which reads this tree; a missing or
            // malformed file throws out of the constructor.
            mapperfileXML = XDocument.Load(GlobalVars.pathToStyleMapper);

            InitializeComponent();
            // Runs after InitializeComponent because it fills listViewMappedStyles, which exists
            // only once the designer code has created it.
            PopulateListBox();
        }

        private void GetCurrentStyle()
        {
            Range selectedRange;
            // Word collections start at 1, so Paragraphs[1] is the first paragraph the selection
            // touches; if the selection spans several paragraphs, only this one's style is read.
            selectedRange = Globals.ThisAddIn.Application.Selection.Range.Paragraphs[1].Range;
            currentParaStyle = ((Word.Style)selectedRange.get_Style()).NameLocal;
        }

        #endregion

        private void buttonSetExisting_Click(object sender, EventArgs e)
        {
            GetCurrentStyle();
            textBoxExistingStyle.Text = currentParaStyle;
        }

        private void buttonSetNew_Click(object sender, EventArgs e)
        {
            GetCurrentStyle();
            textBoxNewStyle.Text = currentParaStyle;
        }

        private void buttonSetStyle_Click(object sender, EventArgs e)
        {
            // Both boxes must be filled; otherwise the click does nothing and their contents stay.
            if (textBoxExistingStyle.Text != "" && textBoxNewStyle.Text != "")
            {
                // Write new style to log.
                WriteStyleToLogIfUnique(textBoxExistingStyle.Text, textBoxNewStyle.Text);

                // Clear boxes
                textBoxExistingStyle.Text = "";
                textBoxNewStyle.Text = "";
            }
        }

        private void WriteStyleToLogIfUnique(string currentParaStyle, string newParaStyle)
        {
            try
            {
                var addedStyles = mapperfileXML.Descendants("style").ToList();

                // Set true once a pair with the same old style has been found and the user chose
                // to overwrite it, which stops a second pair for that style being appended below.
                bool entryIsNew = false;

                foreach (var addedStyle in addedStyles)
                {
                    if (addedStyle.Element("old").Value == currentParaStyle)
                    {
                        string alreadyMappedStyle = addedStyle.Element("new").Value;

                        // Each existing pair whose old value matches prompts separately.
                        var r = MessageBox.Show("Style '"
                            + currentParaStyle + "' is already mapped to Style '" + alreadyMappedStyle +
                            "'.  Do you want to overwrite this with style '" + newParaStyle + "'?", "Style Already Mapped", MessageBoxButtons.YesNo);
                        if (r == DialogResult.Yes)
                        {
                            addedStyle.Element("new").Value = newParaStyle;
                        }
                        else if (r == DialogResult.No)
                        {
                            // Declining leaves the tree, the list and the file unchanged.
                            return;
                        }
                        entryIsNew = true;
                    }
                }
                if(!entryIsNew)
                {
                    // New pairs go under the first styles element in the file.
                    mapperfileXML.Descendants("styles").FirstOrDefault().Add(
                        new XElement("style", 
                            new XElement("old", currentParaStyle), 
                            new XElement("new", newParaStyle)
                            )
                        );
                }

                // Cleared first because PopulateListBox only appends rows.
                listViewMappedStyles.Items.Clear();
                PopulateListBox();

                mapperfileXML.Save(GlobalVars.pathToStyleMapper);
            }
            catch
            {
                // Any exception in the lookup, the add or the save ends here, including a style
                // element without old or new, a missing styles element or a failed write.
                MessageBox.Show("Could not access Style Mapper config file.", "Error");
            }
        }

        private void PopulateListBox()
        {
            // Columns are added only on the first call, so later refreshes don't duplicate them.
            if (listViewMappedStyles.Columns.Count < 1)
            {
                listViewMappedStyles.View = System.Windows.Forms.View.Details;
                listViewMappedStyles.Columns.Add("Existing Style");
                listViewMappedStyles.Columns.Add("S1000D Style");
            }
            listViewMappedStyles.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            listViewMappedStyles.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

            var addedStyles = mapperfileXML.Descendants("style").ToList();

            foreach (var addedStyle in addedStyles)
            {
                // One row per pair: the old style in the first column, the S1000D style in the
                // second.
                ListViewItem item = new ListViewItem(new[] 
                { 
                    addedStyle.Element("old").Value,
                    addedStyle.Element("new").Value
                });

                listViewMappedStyles.Items.Add(item);
        }
        }
        #region Batch Convert Styles

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // With name validation and the file-exists check off and a placeholder name, the file
            // dialog can be confirmed inside a folder without picking a real file;
            // GetDirectoryName then drops the placeholder, so X\Folder Selection. yields X.
            openFileDialog.ValidateNames = false;
            openFileDialog.CheckFileExists = false;
            openFileDialog.CheckPathExists = true;
            openFileDialog.FileName = "Folder Selection.";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                folderPath = System.IO.Path.GetDirectoryName(openFileDialog.FileName);
                textBoxFolderPath.Text = folderPath;
            }
        }
        private void buttonConvertStyles_Click(object sender, EventArgs e)
        {
            if (textBoxFolderPath.Text == "")
            {
                MessageBox.Show("No folder path selected");
                return;
            }
            // The text box wins over the Browse result, so a typed path is used too.
            folderPath = textBoxFolderPath.Text;

            var r = MessageBox.Show("Are you sure you want to batch-convert the Styles of the chosen documents to the new S1000D mapped Styles? " +
                "\r\n\r\nThis operation will create new versions of the Word docs in a sub-folder. Originals will be untouched but it's advisable to take backups." , "Batch Convert Styles", MessageBoxButtons.YesNo);
            if (r == DialogResult.Yes)
            {
                // The validation window is shared through GlobalVars and created only once; later
                // runs append to the same window.
                if (GlobalVars.valWindow == null)
                {
                    ValidationWindow valWin = new ValidationWindow();
                    GlobalVars.valWindow = valWin;
                    valWin.StartPosition = FormStartPosition.CenterParent;
                    valWin.WindowState = FormWindowState.Minimized;
                    valWin.Show();
                    valWin.WindowState = FormWindowState.Normal;
                }

                int convCount = 0;
                GlobalVars.valWindow.writeToWindow("\r\n****Batch converting Styles in .Docx Documents in folder: " + textBoxFolderPath.Text + "****\r\n");
                System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(folderPath);

                string path = System.IO.Path.Combine(folderPath, "Style Mapped Files");
                // CreateDirectory succeeds when the sub-folder already exists, so later runs reuse
                // it.
                System.IO.Directory.CreateDirectory(path);

                //To get all files of a specified type (e.g.docx), use GetFiles()
                foreach (var file in d.GetFiles("*.docx"))
                {
                    string fileName = System.IO.Path.GetFileNameWithoutExtension(file.FullName);
                    string fileNameShort = System.IO.Path.GetFileName(file.FullName);

                    // Names starting with ~$ are Word's temporary owner files for open documents,
                    // and these are skipped.
                    if (!fileName.StartsWith("~$"))
                    {
                        Word.Document doc = null;
                        try
                        {
                            object oMissing = System.Reflection.Missing.Value;

                            object fileLocation = file.FullName;
                            // The third argument opens the source document read-only.
                            doc = Globals.ThisAddIn.Application.Documents.Open(fileLocation, oMissing, true);

                            object newFileName = System.IO.Path.Combine(folderPath, path, fileName + "_StyleMapped.docx");
                            // Saving under the new name first makes the open document the copy, so
                            // the template, the style changes and the Save below reach only the
                            // copy. For Report.docx the copy is Report_StyleMapped.docx in the
                            // Style Mapped Files sub-folder.
                            Globals.ThisAddIn.Application.ActiveDocument.SaveAs2(newFileName, oMissing, oMissing, oMissing, oMissing,
                            oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing,
                            oMissing, oMissing);

                            currentDocument = Globals.ThisAddIn.Application.ActiveDocument;
                            // The template is attached before restyling so that UpdateStyles can
                            // bring the mapped style names into the copy.
                            applyLegacyWordTemplate(currentDocument);

                            ChangeStylesInDocument(doc);

                            // Saves the copy in place under its new name.
                            Globals.ThisAddIn.Application.ActiveDocument.Save();
                            doc.Close();
                            GlobalVars.valWindow.writeToWindow("\r\nSuccessfully converted styles in " + fileNameShort);
                            convCount++;
                        }
                        catch
                        {
                            // Any failure closes the document if it was opened, skips to the next
                            // file and is left out of convCount.
                            if (doc != null)
                            {
                                doc.Close();
                            }
                            GlobalVars.valWindow.writeToWindow("\r\nFailed to open and convert styles in " + fileNameShort + "\r\n", "fail");
                        }
                    }
                }
                // convCount counts only documents that reached the end of the try block.
                GlobalVars.valWindow.writeToWindow("\r\n***** Successfully converted styles in " + convCount +" Documents *****", "pass");
                MessageBox.Show(convCount + " documents were converted with mapped S1000D Styles.", "Documents converted");
            }
        }

        private void ChangeStylesInDocument(Word.Document doc)
        {
            XDocument mapperfilexml = XDocument.Load(GlobalVars.pathToStyleMapper);

            // Pairs come from the mapperfileXML field, the same tree the pane edits, so pairs
            // saved earlier in this session apply.
            var addedStyles = mapperfileXML.Descendants("style").ToList();

            foreach (Word.Paragraph par in doc.Paragraphs)
            {
                bool stylechanged = false;
                // Compares local style names, the same form GetCurrentStyle stores.
                string ParaStyle = ((Word.Style)par.get_Style()).NameLocal;

                // To avoid errors, we'll first check that the paragraph even has a corresponding style mapped
                foreach (var addedStyle in addedStyles)
                {
                    // The first pair whose old value matches wins, and a paragraph with no
                    // matching pair keeps its style. Example: with the pairs A to X and A to Y, an
                    // A paragraph becomes X.
                    if (ParaStyle == addedStyle.Element("old").Value)
                    {
                        // Then we apply it.
                        object newStyle = addedStyle.Element("new").Value;
                        // An exception here reaches the catch in the batch loop, which closes the
                        // document and reports it as failed.
                        par.set_Style(ref newStyle);

                        stylechanged = true;
                    }
                    if (stylechanged)
                    {
                        // then we move on to the next paragraph.
                        break;
                    }
                }
            }
        }
        private void applyLegacyWordTemplate(Word.Document currentDocument)
        {
            try
            {
                // Only the exact string yes selects the highlight template; any other value, null
                // included, uses the plain one.
                if (GlobalVars.hightlightStyledText == "yes")
                {
                    object template = GlobalVars.pathToLegacyTemplateHighlight;
                    currentDocument.set_AttachedTemplate(ref template);
                    // UpdateStyles copies the styles of the attached template into the document.
                    currentDocument.UpdateStyles();
                }
                else
                {
                    object template = GlobalVars.pathToLegacyTemplate;
                    currentDocument.set_AttachedTemplate(ref template);
                    currentDocument.UpdateStyles();
                }
            }
            catch
            {
                // The error is shown but not rethrown, so the batch goes on to restyle that
                // document and can still count it as converted.
                MessageBox.Show("Could not add the required Word Template. It maybe being used by another instance of Word.");
            }
            
        }

        #endregion
    }
}
