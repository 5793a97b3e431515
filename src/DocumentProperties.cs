using Microsoft.Office.Interop.Word;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;
using Word = Microsoft.Office.Interop.Word;
using Office = Microsoft.Office.Core;


/// <summary>
/// Class to hold document prointerties functions
/// </summary>
namespace S1000Dconverter
{
    /// <summary>
    /// Static helpers that read the formatting around a paragraph, such as the neighbouring style,
    /// table, figure or data module boundary, and restyle paragraphs for conversion.
    /// </summary>
    class DocumentProperties
    {

        /// <summary>
        /// Returns the title of the content control class the  paragraph is in
        /// </summary>
        /// <param Word="paragraph"></param>
        /// <returns>
        /// The title of the content control class
        /// </returns>
        public static string GetContrentControlParagraphIsIn(ContentControls ContentControlsToCheck, Range rngToCheck)
        {
            foreach (ContentControl contentControl in ContentControlsToCheck)
            {

                if (rngToCheck.InRange(contentControl.Range))
                {

                    // Returns the title of the first control in collection order whose range
                    // contains the given range, or null if none does.
                    return contentControl.Title;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the paragraph style of the previous paragraph in the document.
        /// Content controls are appended to their neighbouring paragraphs where necessary
        /// </summary>
        /// <param Word="eachPara"></param>
        /// <returns>
        /// Returns string specific to this document with content control formatting taked into account.
        /// "START OF DM" indicates the start of the document.
        /// </returns>
        public static string GetPreviousParaStyle(Paragraph eachPara, Range container)
        {
            string prevParaStyle = string.Empty;
            if (eachPara.Previous() != null)
            {

                if (isParaInContainer(eachPara.Previous(), container))
                {
                    ContentControls cc_controls = container.ContentControls;
                    if (GetContrentControlParagraphIsIn(cc_controls, eachPara.Previous().Range) == "Safety")
                    {
                        // A previous paragraph inside the "Safety" control counts as the start of
                        // the data module, so safety content is never taken as preceding
                        // formatting.
                        prevParaStyle = "START OF DM";
                        return prevParaStyle;
                    }

                    prevParaStyle = ((Style)(eachPara.Previous().get_Style())).NameLocal;
                    // Tables and graphics override the style name read just above, because a table
                    // cell or picture paragraph may carry any style.
                    if (eachPara.Previous().Range.Tables.Count > 0)
                    {
                        prevParaStyle = "Table";
                        return prevParaStyle;
                    }
                    
                    if (eachPara.Previous().Range.InlineShapes.Count > 0)
                    {
                        if (checkForGraphic(eachPara.Previous()))
                        {
                            prevParaStyle = "Figure";
                            return prevParaStyle;
                        }

                    }
                    // Previous() is the same as Previous(1), which has already been checked, so
                    // the backward walk starts at the second paragraph.
                    int previousParaCounter = 2;
                    // Ignored paragraphs are stepped over until a meaningful neighbour, a table, a
                    // figure, or the edge of the container or document is reached.
                    while (prevParaStyle == "S1000D Ignore")
                    {
                        if (eachPara.Previous(previousParaCounter) == null)
                        {
                            prevParaStyle = "START OF DM";
                            break;
                        }

                        // Account for content controls - only move back if still in the content control
                        if (isParaInContainer(eachPara.Previous(previousParaCounter), container))
                        {

                            ContentControls cc_controlsSafety = container.ContentControls;
                            // The Safety check is repeated for each paragraph the walk reaches,
                            // not only the nearest one.
                            if (GetContrentControlParagraphIsIn(cc_controlsSafety, eachPara.Previous(previousParaCounter).Range) == "Safety")
                            {
                                prevParaStyle = "START OF DM";
                                return prevParaStyle;
                            }

                            if (eachPara.Previous(previousParaCounter).Range.Tables.Count > 0)
                            {
                                prevParaStyle = "Table";
                                return prevParaStyle;
                            }

                            if (eachPara.Previous(previousParaCounter).Range.InlineShapes.Count > 0)
                            {
                                if (checkForGraphic(eachPara.Previous(previousParaCounter)))
                                {
                                    prevParaStyle = "Figure";
                                    return prevParaStyle;
                                }
                            }
                            prevParaStyle = ((Style)(eachPara.Previous(previousParaCounter).get_Style())).NameLocal;
                            previousParaCounter++;
                        }
                        else
                        {
                            prevParaStyle = "START OF DM";
                        }
                    }

                }
                else
                {
                    // A previous paragraph outside the container marks the start of the data
                    // module, even if the document continues before it.
                    prevParaStyle = "START OF DM";
                }

            }
            else
            {
                prevParaStyle = "START OF DM";
            }

            return prevParaStyle;
        }
        /// <summary>
        /// Gets the prebious paragraph for tables
        /// Avoids spacers or graphicsin between the 
        /// two to get the style that specifically belongs to the paragraph
        /// </summary>
        /// <param Word="eachPara"></param>
        /// <returns>
        /// Returns string specific to this document with content control formatting taked into account.
        /// "START OF DM" indicates the start of the document.
        /// </returns>
        public static string GetPreviousParaStyleForTable(Paragraph eachPara)
        {
            string prevParaStyle = string.Empty;
            int previousParaCounter;
            if (eachPara.Previous() != null)
            {
                

                // This variant has no container check and walks back past the whole document.
                prevParaStyle = ((Style)(eachPara.Previous().get_Style())).NameLocal;

                previousParaCounter = 2;
                // Table titles are skipped along with ignored paragraphs, so a table sees what
                // comes before its own title.
                while (prevParaStyle == "S1000D Ignore" || prevParaStyle == "S1000D Table Title")
                {
                    // Reaching the document start here leaves the last style found, not "START OF
                    // DM".
                    if (eachPara.Previous(previousParaCounter) == null) break;

                    if (eachPara.Previous(previousParaCounter).Range.Tables.Count > 0)
                    {
                        prevParaStyle = "Table";
                        return prevParaStyle;
                    }

                    if (eachPara.Previous(previousParaCounter).Range.InlineShapes.Count > 0)
                    {

                        if (checkForGraphic(eachPara.Previous(previousParaCounter)))
                        {
                            prevParaStyle = "Figure";
                            return prevParaStyle;
                        }

                    }
                    prevParaStyle = ((Style)(eachPara.Previous(previousParaCounter).get_Style())).NameLocal;
                    previousParaCounter++;
                    // If previous paragraph is figure title, then set to figure
                    if (prevParaStyle == "S1000D Figure Title")
                    { 
                        prevParaStyle = "Figure";                    
                    }
                }
            }
            else
            {
                prevParaStyle = "START OF DM";
            }

            return prevParaStyle;
        }

        /// <summary>
        /// Checks if the paragraph is in the container
        /// </summary>
        /// <param Word="eachPara"></param>
        /// <param Word="container"></param>
        /// <returns></returns>
        public static bool isParaInContainer(Paragraph eachPara, Range container)
        {
            if (eachPara.Range.InRange(container))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Gets the next paragraphs style in the document. 
        /// </summary>
        /// <param Word="eachPara"></param>
        /// <returns>
        /// Returns string specific to this document.
        /// "END OF DM" indicates the end of the document.
        /// </returns>
        public static string GetNextParaStyle(Paragraph eachPara)
        {
            string nextParaStyle = string.Empty;
            if (eachPara.Next() != null)
            {
                nextParaStyle = ((Style)(eachPara.Next().get_Style())).NameLocal;
                if (eachPara.Next().Range.Tables.Count > 0)
                {
                    nextParaStyle = "Table";
                    return nextParaStyle;
                }

                if (eachPara.Next().Range.InlineShapes.Count > 0)
                {
   
                    if (checkForGraphic(eachPara.Next()))
                    {
                        nextParaStyle = "Figure";
                        return nextParaStyle;
                    }

                }
                // Next() has already been examined, so the forward walk starts at Next(2).
                int nextParaCounter = 2;
                // Runs of ignored paragraphs are skipped to find the next meaningful style.
                // Running off the end of the document gives "END OF DM".
                while (nextParaStyle == "S1000D Ignore")
                {

                    if (eachPara.Next(nextParaCounter) == null)
                    {
                        nextParaStyle = "END OF DM";
                        return nextParaStyle;
                    }

                    if (eachPara.Next(nextParaCounter).Range.Tables.Count > 0)
                    {
                        nextParaStyle = "Table";
                        return nextParaStyle;
                    }

                    if (eachPara.Next(nextParaCounter).Range.InlineShapes.Count > 0)
                    {

                        if (checkForGraphic(eachPara.Next(nextParaCounter)))
                        {
                            nextParaStyle = "Figure";
                            return nextParaStyle;
                        }
                    }
                    nextParaStyle = ((Style)(eachPara.Next(nextParaCounter).get_Style())).NameLocal;
                    nextParaCounter++;

                }
            }
            else
            {
                // This overload has no container, so only the real end of the document gives "END
                // OF DM".
                nextParaStyle = "END OF DM";
            }

            return nextParaStyle;
        }


        /// <summary>
        /// Gets the paragraph style of the next paragraph in the document. 
        /// Content controls are appended to their neighbouring paragraphs where necessary
        /// </summary>
        /// <param Word="eachPara"></param>
        /// <returns>
        /// Returns string specific to this document with content control formatting taked into account.
        /// "START OF DM" indicates the start of the document.
        /// </returns>
        public static string GetNextParaStyle(Paragraph eachPara, Range container)
        {
            string nextParaStyle = string.Empty;
            if (eachPara.Next() != null)
            {

                if (isParaInContainer(eachPara.Next(), container))
                {
                    nextParaStyle = ((Style)(eachPara.Next().get_Style())).NameLocal;
                    if (eachPara.Next().Range.Tables.Count > 0)
                    {
                        nextParaStyle = "Table";
                        return nextParaStyle;
                    }

                    if (eachPara.Next().Range.InlineShapes.Count > 0)
                    {
                        

                        if (checkForGraphic(eachPara.Next()))
                        {
                            nextParaStyle = "Figure";
                            return nextParaStyle;
                        }

                    }
                    // Next(1) was examined above, so the walk continues from the second following
                    // paragraph.
                    int nextParaCounter = 2;
                    while (nextParaStyle == "S1000D Ignore")
                    {
                        // Account for content controls - only move back if still in the content control
                        if (eachPara.Next(nextParaCounter) == null)
                        {
                            nextParaStyle = "END OF DM";
                            break;
                        }

                        // Paragraphs outside the container count as the end of the data module.
                        // That value also ends the loop.
                        if (isParaInContainer(eachPara.Next(nextParaCounter), container))
                        {
                            if (eachPara.Next(nextParaCounter).Range.Tables.Count > 0)
                            {
                                nextParaStyle = "Table";
                                return nextParaStyle;
                            }

                            if (eachPara.Next(nextParaCounter).Range.InlineShapes.Count > 0)
                            {
                                if (checkForGraphic(eachPara.Next(nextParaCounter)))
                                {
                                    nextParaStyle = "Figure";
                                    return nextParaStyle;
                                }

                            }
                            nextParaStyle = ((Style)(eachPara.Next(nextParaCounter).get_Style())).NameLocal;
                            nextParaCounter++;
                                                        
                        }
                        else
                        {
                            nextParaStyle = "END OF DM";
                        }

                    }
                }
                else
                {
                    // A following paragraph outside the container marks the end of the data
                    // module.
                    nextParaStyle = "END OF DM";
                }
            }
            else
            {
                nextParaStyle = "END OF DM";
            }

            return nextParaStyle;
        }

        /// <summary>
        /// Extends GetNextParaStyle to convert empty rows to S1000D ignore, avoiding formatting issues
        /// </summary>
        public static string GetNextParaStyleAndConvertEmptyRows (Paragraph eachPara, Range container)
        {
            string nextParaStyle = string.Empty;

            // FIRST CONVERT
            // Convert current paragraph to ignore if empty. 
            if (eachPara.Range.Text == "\r" || eachPara.Range.Text == "\n" || eachPara.Range.Text == "\v" || eachPara.Range.Text == "\t" || eachPara.Range.Text == string.Empty) 
            {
                // The current paragraph is restyled before the forward scan, so a caller reading
                // its style afterwards sees Ignore.
                convertParaToStyleIgnore(eachPara);
            }

            //THEN DO NORMAL COMPUTATION
            int nextParaCounter = 1;
            // Make sure next paragraph exists
            if (eachPara.Next(nextParaCounter) != null)
            {
                // Check to see next paragraph is still within the same container (e.g. content control).
                if (isParaInContainer(eachPara.Next(nextParaCounter), container))
                {
                    // Obtain paragraph style of the next paragraph
                    nextParaStyle = ((Style)(eachPara.Next(nextParaCounter).get_Style())).NameLocal;

                    // Move through a stream of empty paragraphs
                    while (nextParaStyle == "S1000D Ignore")
                    {
                        // Move to next paragraph
                        nextParaCounter++;

                        // Loop until out of the paragraphs of the current cell/content control. Set DM end if issue.
                        if (eachPara.Next(nextParaCounter) == null || eachPara.Next(nextParaCounter).Range.Text == "Requirements after job completion\r"
                            || !isParaInContainer(eachPara.Next(nextParaCounter), container))
                        {
                            nextParaStyle = "END OF DM";
                            break;
                        }

                        nextParaStyle = ((Style)(eachPara.Next(nextParaCounter).get_Style())).NameLocal;
                    }

                    // If the walk reached the end of the data module, the end marker is returned
                    // before any Range is read from a missing paragraph or one outside it.
                    if (nextParaStyle == "END OF DM")
                    {
                        return nextParaStyle;
                    }

                    // Other formatting checks - doesn't account for empty spaces above these! E.g. graphics are ignored
                    if (eachPara.Next(nextParaCounter).Range.Tables.Count > 0)
                    {
                        nextParaStyle = "Table";
                        return nextParaStyle;
                    }
                    if (eachPara.Next(nextParaCounter).Range.InlineShapes.Count > 0)
                    {

                        if (checkForGraphic(eachPara.Next(nextParaCounter)))
                        {
                            // Font can occur before S1000D command in starting paragraph - would need to check for this manually.
                            if (!CheckForTextInSameParaAsGraphic(eachPara.Next(nextParaCounter)))
                            {
                                nextParaStyle = "Figure";
                                object paraIgnoreStyle = "S1000D Ignore";
                                // The graphic paragraph itself is restyled to Ignore once it has
                                // been reported as "Figure", so later passes do not treat it as
                                // ordinary text.
                                eachPara.Next(nextParaCounter).set_Style(ref paraIgnoreStyle);
                                return nextParaStyle;
                            }
                        }
                    }
                }
                else
                {
                    nextParaStyle = "END OF DM";
                }
            }
            else
            {
                nextParaStyle = "END OF DM";
            }

            return nextParaStyle;
        }


        /// <summary>
        /// Gets the paragraph style of the next paragraph in the document. 
        /// Content controls are appended to their neighbouring paragraphs where necessary
        /// Also for use in figures and tables, this skips over any titles
        /// </summary>
        /// <param Word="eachPara"></param>
        /// <returns>
        /// Returns string specific to this document with content control formatting taked into account and figure and table formatting.
        /// "START OF DM" indicates the start of the document.
        /// </returns>
        public static string GetNextStepStyle(Paragraph eachPara, Range container)
        {
            string nextParaStyle = string.Empty;
            if (eachPara.Next() != null)
            {

                if (isParaInContainer(eachPara.Next(), container))
                {
                    nextParaStyle = ((Style)(eachPara.Next().get_Style())).NameLocal;
                    // The counter starts at 1 because it is incremented before each look-ahead,
                    // which makes the first paragraph examined Next(2).
                    int nextParaCounter = 1;
                    // Notices, lists, tables, figures and ignored paragraphs all sit inside a
                    // step, so they are skipped to find the next step-level style.
                    while (nextParaStyle == "S1000D Ignore" ||
                        nextParaStyle == "S1000D WARNING" ||
                        nextParaStyle == "S1000D CAUTION" ||
                        nextParaStyle == "S1000D NOTE" ||
                        nextParaStyle == "S1000D RandList" ||
                        nextParaStyle == "S1000D NumberedList" ||
                        nextParaStyle == "Table" ||
                        nextParaStyle == "Figure")
                    {
                        nextParaCounter++;

                        // Obtain next the paragraph counter - set to END OF DM if issue
                        if (eachPara.Next(nextParaCounter) == null)
                        {
                            nextParaStyle = "END OF DM";
                            break;
                        }

                        // Account for tables and figures in two ways
                        if (eachPara.Next(nextParaCounter).Range.Tables.Count > 0)
                        {
                            nextParaStyle = "Table";
                            // No need to add to step count as the table might be following a 'Table..' paragraph so when
                            // the paragraph is changed to S1000D command Table, this counter will jump, affecting array positioning
                            continue;
                        }

                        if (eachPara.Next(nextParaCounter).Range.InlineShapes.Count > 0)
                        {
 

                            if (checkForGraphic(eachPara.Next(nextParaCounter)))
                            {
                                nextParaStyle = "Figure";
                                // No need to add to step count as the figure might be following a 'Figure..' paragraph so when
                                // the paragraph is changed to S1000D command Figure, this counter will jump, affecting array positioning
                                continue;
                            }
                        }

                        // The loop condition tests the style read on this line.
                        nextParaStyle = ((Style)(eachPara.Next(nextParaCounter).get_Style())).NameLocal;
                    }
                }
                else
                {
                    nextParaStyle = "END OF DM";
                }

            }
            else
            {
                nextParaStyle = "END OF DM";
            }

            return nextParaStyle;
        }


        /*
         * From public static void convertPara functions onwards, it concerns the conversion of paragraph styles
         * */


        /// <summary>
        /// Converts the paragraph to ignore if it is empty or a row of tabs
        /// </summary>
        /// <param Word="eachPara"></param>
        public static void convertToIgnoreIfEmpty(Paragraph eachPara)
        {
            // A leading tab triggers the scan for paragraphs that contain nothing but tabs.
            if (eachPara.Range.Text.StartsWith("\t"))
            {
                ConvertRowsOfTabsToIgnore(eachPara);
            }

            // This is the same emptiness test used when scanning ranges and next paragraphs.
            if (eachPara.Range.Text == "\r" || eachPara.Range.Text == "\n" || eachPara.Range.Text == "\v" || eachPara.Range.Text == "\t" || eachPara.Range.Text == string.Empty)
            {
                convertParaToStyleIgnore(eachPara);
            }
        }

        /// <summary>
        /// Loops through a string to convert paragraphs with rows of tabs to para styles
        /// </summary>
        /// <param Word="eachPara"></param>

        private static void ConvertRowsOfTabsToIgnore(Paragraph eachPara)
        {
            int paraCounter = 0;
            string paraChar = eachPara.Range.Text.Substring(paraCounter, 1);
            // Walk the leading tabs one character at a time. A tab followed directly by the
            // paragraph mark means the paragraph holds only tabs, so it becomes Ignore. For
            // example, in "\t\t\r" the check at index 1 sees "\t\r".
            while (eachPara.Range.Text.Substring(paraCounter, 1) == "\t")
            {
                // Two characters are read from the current index, so this relies on a paragraph
                // mark following the run of tabs.
                if (eachPara.Range.Text.Substring(paraCounter, 2) == "\t\r")
                {
                    convertParaToStyleIgnore(eachPara);
                }
                paraCounter++;
                paraChar = eachPara.Range.Text.Substring(paraCounter, 1);
            }
        }

        /// <summary>
        /// Converts paragraphs to ignore if empty
        /// </summary>
        /// <param Word="range"></param>
        public static void convertParasInRangeToIgnoreIfEmpty(Range range)
        {
            // Paragraphs are restyled in place while the range's paragraph collection is
            // enumerated. The text itself is not changed.
            foreach (Paragraph eachPara in range.Paragraphs)
            {
                if (eachPara.Range.Text == "\r" || eachPara.Range.Text == "\n" || eachPara.Range.Text == "\v" || eachPara.Range.Text == "\t" || eachPara.Range.Text == string.Empty)
                {
                    convertParaToStyleIgnore(eachPara);
                }
            }
        }

        /// <summary>
        /// Converts all paragraph styles to ignore
        /// Apart from tables in order to jump from table to figure
        /// </summary>
        /// <param Word="range"></param>
        public static void convertAllParasInRangeToIgnore(Range range)
        {
            foreach (Paragraph eachPara in range.Paragraphs)
            {
                // Table paragraphs keep their style so later passes can still detect them and move
                // from a table to a figure.
                if (!CheckParaForTable(eachPara.Range))
                {
                    // Any style whose name contains "S1000D" is treated as already converted and
                    // left as it is.
                    if (!((Style)(eachPara.get_Style())).NameLocal.Contains("S1000D"))
                    {
                        convertParaToStyleIgnore(eachPara);
                    }
                }
            }
        }

        public static void convertVerticalTabsToParas(Range range)
        {
            foreach (Paragraph eachPara in range.Paragraphs)
            {
                // A vertical tab is a manual line break inside one paragraph.
                if (eachPara.Range.Text.Contains("\v"))
                {
                    string paraStyleName = ((Style)(eachPara.get_Style())).NameLocal;
                    // Warnings, cautions and notes keep their line breaks, so their text stays in
                    // one paragraph.
                    if (paraStyleName != "S1000D WARNING" && paraStyleName != "S1000D CAUTION" && paraStyleName != "S1000D NOTE")
                    {
                        eachPara.Range.Text = eachPara.Range.Text.Replace("\v", "\r");
                    }
                }

            }
        }

        /// <summary>
        /// Checks for tables
        /// </summary>
        /// <param Word="range"></param>
        private static bool CheckParaForTable(Range paragraph)
        {
            // A range counts as a table paragraph when it touches at least one table.
            if (paragraph.Tables.Count > 0) { return true; } else { return false; }
        }

        /// <summary>
        /// Converts anything into S1000D ignore
        /// </summary>
        /// <param word="eachPara"></param>
        public static void convertParaToStyleIgnore(Paragraph paraToIgnore)
        {
            // The style is applied by its local name, so the "S1000D Ignore" style must exist in
            // the document.
            object paraIgnoreStyle = ("S1000D Ignore");
            paraToIgnore.set_Style(ref paraIgnoreStyle);
        }

        /// <summary>
        /// Removes special characters
        /// </summary>
        /// <param word="str"></param>
        public static string RemoveSpecialCharacters(string str)
        {
            // Keeps only word characters, which are letters, digits and underscore. For example,
            // "A-1 b!" becomes "A1b".
            return Regex.Replace(str, "[^\\w\\d]", "");
        }


        /// <summary>
        /// Checks to determine whether a graphic is present.
        /// </summary>
        /// <param word="eachPara"></param>
        public static bool checkForGraphic(Paragraph eachPara)
        {
            if (eachPara.Range.InlineShapes.Count > 0)
            {
                foreach (InlineShape shape in eachPara.Range.InlineShapes)
                {
                    if (shape != null)
                    {
                        // Only the first non-null inline shape decides the result. Shapes that are
                        // neither pictures nor embedded OLE objects end the check with false.
                        if (shape.Type == Microsoft.Office.Interop.Word.WdInlineShapeType.wdInlineShapePicture ||
                            shape.Type == Microsoft.Office.Interop.Word.WdInlineShapeType.wdInlineShapeEmbeddedOLEObject)
                        {
                            return true;
                        }
                        else { return false; }
                        

                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Converts list item paragraphs to the list styles, keeping their original indentation level
        /// </summary>
        /// <param word="eachPara"></param>
        public static void checkForLists(Paragraph eachPara)
        {
            string paraText = eachPara.Range.Text;
            string numberFormat;
            if (eachPara.Range.ListParagraphs.Count != 0)
            {
                // The ListType enum is compared by its name, so only simple or outline numbering
                // and plain bullets are converted.
                numberFormat = eachPara.Range.ListFormat.ListType.ToString();
                // Paragraphs already in an S1000D style are never restyled, even if they are list
                // items.
                if (((Style)(eachPara.get_Style())).NameLocal.Contains("S1000D") == false)
                {
                    if (numberFormat == "wdListSimpleNumbering" || numberFormat == "wdListOutlineNumbering")
                    {
                        // Conversion only happens when the matching auto-convert setting is
                        // enabled.
                        if ((GlobalVars.AutoConvertNumberedLists))
                        {
                            // Applying a paragraph style resets the list level, so the level is
                            // read first and restored afterwards to keep the original indentation.
                            int listLevel = eachPara.Range.ListFormat.ListLevelNumber;
                            object numberedCommand = "S1000D NumberedList";
                            eachPara.set_Style(ref numberedCommand);
                            eachPara.Range.ListFormat.ListLevelNumber = listLevel;
                            return;
                        }
                    }
                    else if (numberFormat == "wdListBullet")
                    {
                        if (GlobalVars.AutoConvertBulletLists)
                        {
                            // The same level is kept here for bullet lists that move to the random
                            // list style.
                            int listLevel = eachPara.Range.ListFormat.ListLevelNumber;
                            object randomCommand = "S1000D RandList";
                            eachPara.set_Style(ref randomCommand);
                            eachPara.Range.ListFormat.ListLevelNumber = listLevel;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Determines if graphics have a name in the same paragraph as it
        /// </summary>
        /// <param name="eachPara"></param>
        /// <returns>True if there is text in the same paragraph as the graphic</returns>
        public static bool CheckForTextInSameParaAsGraphic(Paragraph eachPara)
        {
            if (eachPara.Range.InlineShapes.Count > 0)
            {
                foreach (InlineShape shape in eachPara.Range.InlineShapes)
                {
                    if (shape != null)
                    {
                        if (shape.Type == Microsoft.Office.Interop.Word.WdInlineShapeType.wdInlineShapePicture ||
                            shape.Type == Microsoft.Office.Interop.Word.WdInlineShapeType.wdInlineShapeEmbeddedOLEObject)
                        {
                            // The text must begin with a letter for this to match, so a graphic
                            // placed before its caption text in the paragraph still gives false.
                            if (new Regex("^[a-zA-Z][a-zA-Z0-9_]*").Matches(eachPara.Range.Text).Count > 0)
                            {
                                return true;
                            }

                        }
                    }
                    else { return false; }
                }
            }

            return false;
        }


    }
}
