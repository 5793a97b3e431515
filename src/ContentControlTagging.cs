/*
 * Wraps text in a new VSTO rich-text content control that carries a placeholder, title and tag,
 * using Word's current selection as the place where the control is created. AddTagAtSelection may
 * first apply a paragraph style, and then either frames the selection with paragraph marks or
 * leaves it inline, adding a trailing space for "RefDM". AddTagAtRange first selects the given
 * range and then adds only the control. Both methods take one path when the document already holds
 * a rich-text control and another when it does not. Errors are reported in a message box and are
 * not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tools = Microsoft.Office.Tools.Word;
using Colors = System.Drawing.Color;

using Word = Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Word;


namespace S1000Dconverter
{
    /// <summary>
    /// Wraps text in VSTO rich-text content controls that carry a title and a tag. One instance
    /// keeps the list of controls added by the latest call.
    /// </summary>
    class ContentControlTagging
    {
        /// <summary>
        /// Set to the document's content-control count by AddTagAtSelection, and raised by 20 for
        /// each control that AddTagAtRange adds in its branch for documents that already hold
        /// rich-text controls.
        /// </summary>
        private int count; 
        /// <summary>
        /// Replaced with a new list only on the path where rich-text controls already exist. The
        /// other path leaves it unchanged, so it can still hold a control from an earlier call.
        /// </summary>
        private List<Tools.RichTextContentControl> richTextControls;
        
        /// <summary>
        /// The control is added at the current selection, so the caller must select the text to
        /// wrap before calling.
        /// </summary>
        public void AddTagAtSelection(Word.Document currentDocument, string placeHolder, 
            string title, string tag)            
        {
            Tools.Document vstoDoc = Globals.Factory.GetVstoObject(currentDocument);
            // The style is applied before the control is added. Titles without a case here keep
            // their current style. The three resource titles share one style, and "DM Title" has
            // its own.
            switch (title)
            {
                case ("DM Title"):
                    object styleName = "S1000D DM Title";
                    currentDocument.ActiveWindow.Selection.Range.set_Style(ref styleName);
                    break;
                case ("Support Equipment"):
                    styleName = "S1000D Supplies & Equip";
                    currentDocument.ActiveWindow.Selection.Range.set_Style(ref styleName);
                    break;
                case ("Supply"):
                    styleName = "S1000D Supplies & Equip";
                    currentDocument.ActiveWindow.Selection.Range.set_Style(ref styleName);
                    break;
                case ("Spare"):
                    styleName = "S1000D Supplies & Equip";
                    currentDocument.ActiveWindow.Selection.Range.set_Style(ref styleName);
                    break;
            }

            // If the document already has a rich-text control, the new one is added when the loop
            // reaches it, and at most once. Otherwise the new one is added directly.
            if (currentDocument.ContentControls.Cast<Word.ContentControl>().Any(c => c.Type == Word.WdContentControlType.wdContentControlRichText))
            {
                // A new GUID for each control, so no two names in the document are the same.
                string rndRntCC = Guid.NewGuid().ToString("N");
                try
                {
                    // Captures the count before the new control is added, so for one new control
                    // it is one less than the count afterwards.
                    count = currentDocument.ContentControls.Count;                 
                    currentDocument.ActiveWindow.Selection.Range.Select();
                    richTextControls = new List<Tools.RichTextContentControl>();


                    // The loop only decides when to add. The control is placed at the selection,
                    // not at cc, and the break below stops the loop after the first rich-text
                    // control.
                    foreach (Word.ContentControl cc in currentDocument.ContentControls)
                    {


                        if (cc.Type == Word.WdContentControlType.wdContentControlRichText)
                        {
                            Word.Range selectedRange = currentDocument.ActiveWindow.Selection.Range;

                            // The name is a fixed prefix plus 32 hex digits, since the "N" format
                            // has no hyphens.
                            Tools.RichTextContentControl placeHolderControl1 = vstoDoc.Controls.AddRichTextContentControl("VSTORichTextControl" + rndRntCC);
                            richTextControls.Add(placeHolderControl1);
                            // Shown when the control is empty.
                            placeHolderControl1.PlaceholderText = placeHolder;

                            placeHolderControl1.Title = title;
                            placeHolderControl1.Tag = tag;


                            // These titles stay inline within their paragraph, as do resource
                            // references (ResourcePicker: title = item id, tag = its type). Every
                            // other title is framed by paragraph marks before and after.
                            if (title == "Support Equipment" || title == "Supply" || title == "Spare"
                                  || title == "Name" || title == "Pnr" || title == "Qty" || title == "Fig Xref"
                                  || title == "Table Xref" || title == "RefDM" || tag == "Tool" || tag == "Supply" || tag == "Spare")
                            {
                                // Inline titles change nothing in the text. Only this assignment
                                // runs.
                                selectedRange = currentDocument.ActiveWindow.Selection.Range;
                            }

                            else
                            {
                                // A failure here is ignored, so the control remains without the
                                // paragraph breaks. In the branch for documents without a rich-text
                                // control, the same failure shows a warning instead.
                                try
                                {
                                    // The range is taken from the selection after the control has
                                    // been added, so the new paragraphs fall around the selected
                                    // text.
                                    Word.Range rangeTextBlock = currentDocument.ActiveWindow.Selection.Range;
                                    rangeTextBlock.InsertParagraphBefore();
                                    rangeTextBlock.InsertParagraphAfter();
                                }

                                catch
                                {
                                }

                            }

                            // Only "RefDM" gets a trailing space. It is also in the inline list,
                            // so no paragraph marks are added first.
                            if (title == "RefDM")
                            {
                                Word.Range rangeTextBlock = currentDocument.ActiveWindow.Selection.Range;
                                Object unit = Type.Missing;
                                Object count = Type.Missing;
                                // With both arguments missing, Word moves the end by one
                                // character.
                                rangeTextBlock.MoveEnd(ref unit, ref count);

                                Object end = Word.WdCollapseDirection.wdCollapseEnd;
                                // Collapsing to the end makes the range empty, so the space is
                                // inserted after it and replaces no text.
                                rangeTextBlock.Collapse(ref end);

                                rangeTextBlock.InsertAfter(" ");

                            }


                            // Without this break, a document with three rich-text controls would
                            // get three new controls at the same selection.
                            break;
                        }
                    }


                }
                catch (Exception)
                {

                    // This catch covers the style-free steps in this branch. An error in the
                    // paragraph insertion is already swallowed above and does not reach it.
                    MessageBox.Show("Could not add DM Container here. " +
                        "\r\nNote: If there is a Tab space character at the start of your DM Container's first " +
                        "paragraph, delete the Tab space and try again.",
                        "Tagging Error");
                }
            }

            else
            {
                
                // On this path the new control is not added to richTextControls.
                string rndNCC = Guid.NewGuid().ToString("N");
                
                try
                {
                    // Read here but not used afterwards.
                    Word.Range selectedRange = currentDocument.ActiveWindow.Selection.Range;

                    Tools.RichTextContentControl placeHolderControl1 = vstoDoc.Controls.AddRichTextContentControl("VSTORichTextControl" + rndNCC);
                    placeHolderControl1.PlaceholderText = placeHolder;
                    placeHolderControl1.Title = title;
                    placeHolderControl1.Tag = tag;

                    if (title == "Support Equipment" || title == "Supply" || title == "Spare"
                                  || title == "Name" || title == "Pnr" || title == "Qty" || title == "Fig Xref"
                                  || title == "Table Xref" || title == "RefDM" || tag == "Tool" || tag == "Supply" || tag == "Spare")
                    {
                        // As in the other branch, inline titles and resource tags leave the text
                        // as it is.
                        selectedRange = currentDocument.ActiveWindow.Selection.Range;
                    }

                    else
                    {
                        // Unlike the other branch, there is no inner try here, so a failure in
                        // these inserts reaches the catch below and shows its message.
                        Word.Range tempRange = currentDocument.ActiveWindow.Selection.Range;
                        tempRange.InsertParagraphBefore();
                        tempRange.InsertParagraphAfter();
                    }



                    if (title == "RefDM")
                    {
                        // Same one-character extension, collapse and space as in the branch for
                        // documents with rich-text controls.
                        Word.Range tempRange = currentDocument.ActiveWindow.Selection.Range;
                        Object unit = Type.Missing;
                        Object count = Type.Missing;
                        tempRange.MoveEnd(ref unit, ref count);

                        Object end = Word.WdCollapseDirection.wdCollapseEnd;
                        tempRange.Collapse(ref end);

                        tempRange.InsertAfter(" ");
                    }

                }
                catch (Exception)
                {
                    // This message is shown for any exception on this path, including a failure to
                    // add the control.
                    MessageBox.Show("Could not apply DM Container tags." + 
                        "\r\n\r\nDocuments must be .docx, not .doc and make sure the " +
                        "file is not in 'Compatibility Mode'. Do a Save As' operation " +
                        "and save the file as the latest .docx Word  document format " +
                        "and try again." +
                        "\r\n\r\nIf you have done the above and this message persists, " +
                        "close and re-open the document.", 
                        "Could not add DM Container!");
                }
            }
        }

        /// <summary>
        /// Unlike AddTagAtSelection, this method applies no style, adds no paragraph marks and adds
        /// no trailing space.
        /// </summary>
        public void AddTagAtRange(Word.Document currentDocument, string placeHolder,
            string title, string tag, Word.Range range)
        {
            try
            {
                // A new GUID for each control, so no two names in the document are the same.
                string random = Guid.NewGuid().ToString("N");
                Tools.Document vstoDoc = Globals.Factory.GetVstoObject(currentDocument);
                // Only the start and end positions are taken from range. This selection is where
                // the control is then created.
                currentDocument.Range(range.Start, range.End).Select();

                // The check runs after the selection is made, so the control is still added at the
                // given range on either path.
                if (currentDocument.ContentControls.Cast<Word.ContentControl>().Any(c => c.Type == Word.WdContentControlType.wdContentControlRichText))
                {  
                    richTextControls = new List<Tools.RichTextContentControl>();

                    foreach (Word.ContentControl cc in currentDocument.ContentControls)
                    {
                        if (cc.Type == Word.WdContentControlType.wdContentControlRichText)
                        {
                            // Applied once per call on this path, because of the break below. For
                            // example, two calls starting from a count of 5 leave it at 45.
                            count += 20;

                            Tools.RichTextContentControl placeHolderControl1 =
                                vstoDoc.Controls.AddRichTextContentControl("VSTORichTextControl" +
                                random);
                            richTextControls.Add(placeHolderControl1);
                            placeHolderControl1.PlaceholderText = placeHolder;
                            placeHolderControl1.Title = title;
                            placeHolderControl1.Tag = tag;

                            break;
                        }
                    }
                }

                else
                {
                    // On this path count and richTextControls are left unchanged.
                    Tools.RichTextContentControl richTextControl =
                               vstoDoc.Controls.AddRichTextContentControl("VSTORichTextControl" + random);
                    richTextControl.PlaceholderText = placeHolder;
                    richTextControl.Title = title;
                    richTextControl.Tag = tag;
                }
            }

            catch
            {
                // Any failure shows this message, including a failure while selecting the range,
                // and the method then returns without adding a control.
                MessageBox.Show("Could not tag the text in this position.", "Error!");
            }
        }      
    }
}
