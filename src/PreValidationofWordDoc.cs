/*
 * Checks, paragraph by paragraph, that a Word range is styled in an order an S1000D data module
 * can take, before it is converted. preValidateContainers resets the shared counters, the step
 * flags and the nesting level. It then walks the paragraphs and sends each one to the descriptive
 * or the procedural context check, chosen by dm.dtd, and finally compares the title counts with
 * the real tables and figures. preValidateSafetyConditions checks a safety section on its own and
 * reuses the procedural context check. Because state carries from paragraph to paragraph and from
 * call to call, the paragraph order and the reset at the start of preValidateContainers both
 * matter.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Linq;
using System.Windows.Forms;

// ReSharper disable once CheckNamespace

namespace S1000Dconverter
// ReSharper restore RedundantNameQualifier
{
    /// <summary>
    /// Holds validation state in instance fields, so one instance should validate one range at a
    /// time. Failures go to GlobalVars.valWindow tagged "fail". A problem paragraph is highlighted
    /// yellow, and unstyled text turquoise.
    /// </summary>
    public class PreValidationofWordDoc
    {
        /// <summary>
        /// Styles allowed only in descriptive modules. A paragraph with one of these styles fails
        /// when the module is procedural. Together with commonElements, this list decides which
        /// paragraphs reach validateContextDescriptiveA400M.
        /// </summary>
        public static string[] descElements = { "S1000D ParaText", "S1000D Para0 Title", "S1000D SubPara1 Title", "S1000D SubPara2 Title", "S1000D SubPara3 Title", "S1000D SubPara4 Title" };
        /// <summary>
        /// Styles allowed only in procedural modules. Together with commonElements, this list
        /// decides which paragraphs reach validateContextProceduralA400M, both in containers and in
        /// the safety section.
        /// </summary>
        public static string[] procElements = { "S1000D Step1", "S1000D Step2", "S1000D Step3", "S1000D Step4", "S1000D Step5", "S1000D Step6", "S1000D Step7", "S1000D Supplies & Equip", "S1000D Close Up <closereq>", "S1000D Req Conds <reqcond>", "S1000D Step Title" };
        /// <summary>
        /// Styles allowed in both module types. They are matched against the local style name of
        /// each paragraph, so a document whose styles carry other names falls through to
        /// dealWithForgottenParagraphs instead.
        /// </summary>
        public static string[] commonElements = { "S1000D WARNING", "S1000D CAUTION", "S1000D NOTE", "S1000D DM Title", "S1000D RandList", "S1000D NumberedList", "S1000D Ignore", "S1000D Table Title", "S1000D Figure Title", "S1000D Legend", "S1000D Comment", "Table", "Figure", "S1000Dheading" };

        /// <summary>
        /// Set once per run from range.Tables.Count. It is compared only against tableTitleCount,
        /// and only in one direction, after the paragraph loop.
        /// </summary>
        int tableCount;
        /// <summary>
        /// Incremented by getNumberOfFigures, which adds to the current value.
        /// preValidateContainers zeroes it first, so repeated runs on one instance do not add up.
        /// </summary>
        int figCount;
        /// <summary>
        /// Deepest descriptive title level seen so far, built as "p0", "p0p1" and so on up to
        /// "p0p1p2p3p4". A SubParaN Title needs level N-1 or deeper here. Example: after Para0,
        /// SubPara1 and SubPara2, the value is "p0p1p2". A new Para0 Title drops it back to "p0",
        /// so a SubPara2 Title right after that fails.
        /// </summary>
        string currentNestedElement;
        int validationErrorCount;
        /// <summary>
        /// Counted only for paragraphs that reach a context check. A title paragraph inside a
        /// table, or in a Safety container, is not counted.
        /// </summary>
        int tableTitleCount;
        int figTitleCount;
        Range safetyRange;
        /// <summary>
        /// Set from dm.dtd, and overwritten by each context check with "descriptive" or
        /// "procedural". showValErrorMessage reads it to pick the wording for WARNING and CAUTION
        /// errors.
        /// </summary>
        private string dtd;
        /// <summary>
        /// The step1Exists to step6Exists flags record that a step of that level has been seen
        /// since the last reset. StepN is accepted only when the flag for level N-1 is set. Once
        /// set, a flag never turns false again within a run, so a Step3 anywhere after any earlier
        /// Step2 passes this test.
        /// </summary>
        private bool step1Exists;
        private bool step2Exists;
        private bool step3Exists;
        private bool step4Exists;
        private bool step5Exists;
        private bool step6Exists;

        
        // ReSharper disable once CyclomaticComplexity
        public bool preValidateContainers(Range range, DataModule dm, bool valCheckOnly) // ReSharper restore RedundantNameQualifier
        {
            // Runs over every paragraph of range and returns false at the first one that fails,
            // leaving later paragraphs unchecked on that run. It returns true only when all
            // paragraphs pass and the figure and table title counts agree. The wait cursor is set
            // here and is not restored in this method.
            Cursor.Current = Cursors.WaitCursor;


            // In legacy mode, clears all highlighting in the range first, so yellow and turquoise
            // marks from an earlier run do not show as new problems.
            if (GlobalVars.mode == "legacy")
            {
                range.HighlightColorIndex = WdColorIndex.wdAuto;
            }

            dtd = dm.dtd;

            // Must be zeroed before the count, because getNumberOfFigures adds to this field
            // rather than assigning it.
            figCount = 0;
            getNumberOfFigures(range);

            validationErrorCount = 0;
            // This is the total for the whole range. The check after the loop fails only when
            // titles outnumber it; for example, 3 tables with 2 titles passes, while 2 tables with
            // 3 titles fails.
            tableCount = range.Tables.Count;
            currentNestedElement = "";
            tableTitleCount = 0;
            figTitleCount = 0;

            // Clears the step flags so that a Step1 from an earlier run cannot satisfy a Step2 in
            // this one.
            step1Exists = false;
            step2Exists = false;
            step3Exists = false;
            step4Exists = false;
            step5Exists = false;
            step6Exists = false;

            // When only checking, both document changes are made before the foreach starts, so the
            // loop enumerates the paragraphs in their changed form.
            if (valCheckOnly)
            {
                DocumentProperties.convertVerticalTabsToParas(range);
                DocumentProperties.convertParasInRangeToIgnoreIfEmpty(range);
            }

            // The loop stops at the first paragraph that fails, or at a Safety container in a
            // descriptive module. Later paragraphs in the module are not checked on that run.
            foreach (Paragraph paragraph in range.Paragraphs)
            {
                // A Word paragraph's text ends with the paragraph mark "\r". Only a paragraph
                // whose whole text is "Procedure" is skipped, and only in newProc mode.
                if (GlobalVars.mode == "newProc" && paragraph.Range.Text == "Procedure\r")
                {
                    continue;
                }
                else
                {
                    // The container name decides the branch below: paragraphs in a container named
                    // "Safety" skip the style checks here.
                    string currentContainer = DocumentProperties.GetContrentControlParagraphIsIn(range.ContentControls, paragraph.Range);
                    string prevPara = "";
                    string nextPara = "";
                    string paraStyle = "";
                    bool containerStatus = false;

                    // Mixed text and graphic in one paragraph fails at once, before any style
                    // check, and the paragraph's full text is echoed into the message.
                    bool textFound = DocumentProperties.CheckForTextInSameParaAsGraphic(paragraph);

                    if (textFound)
                    {
                       GlobalVars.valWindow.writeToWindow("Text has been detected in the same paragraph as a graphic. Please add a carriage return in order to move the graphic to its own paragraph. The text is :\r\n" + paragraph.Range.Text, "fail");
                       HighlightProblemPara(paragraph);
                       return false;
                    }

                    // Runs before the style is read on the next lines, so an emptied paragraph is
                    // judged by its style after this call.
                    DocumentProperties.convertToIgnoreIfEmpty(paragraph);

                    // These neighbour style names feed every context rule. The checks compare them
                    // with the markers "START OF DM" and "END OF DM", and with null, as well as
                    // with real style names.
                    prevPara = DocumentProperties.GetPreviousParaStyle(paragraph, range);
                    nextPara = DocumentProperties.GetNextParaStyleAndConvertEmptyRows(paragraph, range);
                    // NameLocal is the style name in the user's interface language, which is why
                    // the lists hold exact display names.
                    paraStyle = ((Style)paragraph.get_Style()).NameLocal;

                    // Paragraphs in any container other than Safety are judged here. Safety
                    // content is left to preValidateSafetyConditions, unless the module is
                    // descriptive.
                    if (currentContainer != "Safety")
                    {

                        // Start section for container OTHER than Safety Conditons

                        if (paragraph.Range.Tables.Count != 0)
                        {
                            // Any paragraph inside a table passes without a style check. Table
                            // Title or Figure Title styles used there are therefore not counted
                            // either.
                            containerStatus = true;

                        }
                        else if (dm.dtd == "descriptive")
                        {
                            // Check for a descriptive or common style
                            if (descElements.Contains(paraStyle) || commonElements.Contains(paraStyle))
                            {
                                // Both descriptive-only and common styles go to the descriptive
                                // rules, which update the title counts and the nesting level as a
                                // side effect.
                                containerStatus = validateContextDescriptiveA400M(paraStyle, prevPara, nextPara, paragraph);
                            }
                            else if (procElements.Contains(paraStyle))
                            {
                                // Reports the error, but containerStatus stays false, so the check
                                // at the end of this branch returns false for this paragraph.
                                MoveCursorToFailedParagraph(paragraph);
                                HighlightProblemPara(paragraph);
                                GlobalVars.valWindow.writeToWindow("Cannot have Procedural styles in Descriptive containers..." + paraStyle + " Style in a Descriptive DM not allowed!", "fail");
                            }
                            else if (dealWithForgottenParagraphs(paragraph, paraStyle) && !textFound)
                            {
                                // Reached for styles in none of the three lists. It passes when
                                // dealWithForgottenParagraphs accepts the paragraph, which may
                                // happen after the user lets it be restyled to S1000D Ignore.
                                containerStatus = true;
                            }

                            else
                            {
                                containerStatus = false;

                            }

                            //Other styles are outside of context which create result = false
                        }

                        else if (dm.dtd == "procedural")
                        {
                            // Check for a procedural or common style
                            if (procElements.Contains(paraStyle) || commonElements.Contains(paraStyle))
                            {
                                // Procedural and common styles go to the procedural rules, which
                                // also maintain the step flags and the title counts.
                                containerStatus = validateContextProceduralA400M(paraStyle, prevPara, nextPara, paragraph);
                            }
                            else if (descElements.Contains(paraStyle))
                            {
                                // Same outcome as in the descriptive branch: reported,
                                // highlighted, and then the method returns false below.
                                MoveCursorToFailedParagraph(paragraph);
                                HighlightProblemPara(paragraph);
                                GlobalVars.valWindow.writeToWindow("Cannot have Descriptive styles in Procedural container ...." + paraStyle + " Style in a Procedural DM not allowed!", "fail");
                            }
                            else if (dealWithForgottenParagraphs(paragraph, paraStyle) && !textFound)
                            {
                                containerStatus = true;
                            }
                            else
                            {
                                containerStatus = false;
                            }
                        }

                        // A dtd value other than "descriptive" or "procedural" leaves
                        // containerStatus false. The first paragraph outside a table then ends the
                        // run with false.
                        if (!containerStatus)
                        {
                            return false;
                        }



                        //End section for container OTHER than Safety Conditons
                    }
                    else
                    {

                        //Start section for container SAFETY CONDITIONS

                        if (dtd == "descriptive")
                        {
                            // A Safety container is accepted only in a procedural module. Here it
                            // stops the whole run without highlighting anything.
                            GlobalVars.valWindow.writeToWindow("Cannot have Safety Conditons section in a Descriptive DM", "fail");
                            return false;
                        }
                    }

                    //End section for container SAFETY CONDITIONS
                }
            }

            // Both counts are complete only here, after the loop, which is why the title checks
            // wait until every paragraph has passed.
            if (tableTitleCount > tableCount)
            {
                GlobalVars.valWindow.writeToWindow("There are more S1000D Table Title styles (" + tableTitleCount + ") to that of the number of actual tables (" + tableCount + "). They must match.", "fail");
                return false;
            }
            // Unless the global switch turns it off, figure titles must match figures exactly in
            // both directions. Example: 4 pictures with 3 Figure Title paragraphs fails with the
            // "fewer" message, and 2 pictures with 3 titles fails with the "more" message.
            if (GlobalVars.IgnoreGraphicValError == false)
            {
                if (figTitleCount > figCount)
                {
                    GlobalVars.valWindow.writeToWindow("There are more S1000D Figure Title styles (" + figTitleCount + ") to that of the number of actual figures (" + figCount + "). They must match.", "fail");
                    return false;
                }
                else if (figTitleCount < figCount)
                {
                    GlobalVars.valWindow.writeToWindow("There are fewer S1000D Figure Title (" + figTitleCount + ") styles to that of the number of actual figures (" + figCount + "). You must have a title for each figure. Tip: Make sure there are no small image objects within the paragraphs or tables which Word will see as a figure", "fail");
                    return false;
                }
            }

            // The summary lines are written only when validation succeeds.
            GlobalVars.valWindow.writeToWindow("Counted: " + tableCount + " tables in DM.");
            GlobalVars.valWindow.writeToWindow("Counted: " + figCount + " graphics in DM.");

            return true;
        }

        /// <summary>
        /// Checks the order of Safety Condition Elements in each container
        /// </summary>
        public bool preValidateSafetyConditions(Range safetyConditionsSection)
        {
            // Unlike preValidateContainers, this method does not reset the step flags or the title
            // counts. The procedural checks it calls see whatever values are left from the last
            // container run.
            GlobalVars.valWindow.writeToWindow("Validating order of Safety Conditions.");

            // Empty paragraphs are converted before any text or style is read, so both loops below
            // see the converted paragraphs.
            DocumentProperties.convertParasInRangeToIgnoreIfEmpty(safetyConditionsSection);

            // In newProc mode, a section holding only empty paragraphs and the "Safety conditions"
            // heading counts as no safety conditions. GlobalVars.SafetyConditionsStructure is
            // cleared and the section passes.
            if (GlobalVars.mode == "newProc")
            {

                bool SafetyConditionsExist = false;

                foreach (Paragraph para in safetyConditionsSection.Paragraphs)
                {
                    if (para.Range.Text != "\r" && para.Range.Text != "Safety conditions\r")
                    {
                        SafetyConditionsExist = true;
                    }
                }

                if (!SafetyConditionsExist)
                {
                    GlobalVars.SafetyConditionsStructure = null;
                    return true;
                }
            }


            // counter marks whether the first checked paragraph has been seen. validity collects
            // results from the context checks, which do not stop the loop.
            bool validity = true;
            int counter = 1;

            foreach (Paragraph eachPara in safetyConditionsSection.Paragraphs)
            {

                string prevPara = DocumentProperties.GetPreviousParaStyle(eachPara, safetyConditionsSection);
                string nextPara = DocumentProperties.GetNextParaStyle(eachPara);
                string paraStyle = ((Style)eachPara.get_Style()).NameLocal;


                // Improves performance a bit. Don't need to check the IGNORE, TITLE or heading2 styles.
                if (paraStyle != "S1000D Ignore"
                    && paraStyle != "S1000Dheading2"
                    && eachPara.Range.Text != "\r")
                {
                    // Ensure that the first Para is a WARNING , CAUTION or NOTE
                    if (counter == 1)
                    {
                        // Only the first non-skipped paragraph meets this test. counter moves to 2
                        // right after, so this block never runs again in this call.
                        if (paraStyle != "S1000D WARNING" && paraStyle != "S1000D CAUTION" && paraStyle != "S1000D NOTE")
                        {
                            GlobalVars.valWindow.writeToWindow("Safety conditions must start with a warning, Caution or Note.", "fail");
                            validity = false;
                            HighlightProblemPara(eachPara);
                            return validity;
                        }
                        counter = counter + 1;
                    }

                    // For the three listed schema names, every checked paragraph must be a
                    // WARNING, CAUTION or NOTE, and the first other style ends the check with
                    // false. For any other schema name, only the first paragraph is held to that
                    // rule.
                    switch (GlobalVars.schemaName)
                    {
                        case "S1000D 1.9 SGML":

                            if (paraStyle != "S1000D WARNING" && paraStyle != "S1000D CAUTION" && paraStyle != "S1000D NOTE")
                            {
                                GlobalVars.valWindow.writeToWindow("Safety conditions cannot contain " + paraStyle, "fail");
                                validity = false;
                                HighlightProblemPara(eachPara);
                                return validity;
                            }
                            break;
                        case "S1000D 2.3 XML":
                            if (paraStyle != "S1000D WARNING" && paraStyle != "S1000D CAUTION" && paraStyle != "S1000D NOTE")
                            {
                                GlobalVars.valWindow.writeToWindow("Safety conditions cannot contain " + paraStyle, "fail");
                                validity = false;
                                HighlightProblemPara(eachPara);
                                return validity;
                            }
                            break;
                        case "S1000D 4.2 XML":

                            if (paraStyle != "S1000D WARNING" && paraStyle != "S1000D CAUTION" && paraStyle != "S1000D NOTE")
                            {
                                GlobalVars.valWindow.writeToWindow("Safety conditions for S1000D 4.2 DMs cannot contain " + paraStyle, "fail");
                                validity = false;
                                HighlightProblemPara(eachPara);
                                return validity;
                            }
                            break;
                    }

                    // The procedural rules check the order inside the section. Example: WARNING,
                    // NOTE, WARNING fails twice: once at the NOTE, because a WARNING follows it,
                    // and once at the second WARNING, because a NOTE precedes it. The loop keeps
                    // going and returns false at the end. The call also sets dtd to "procedural".
                    if (procElements.Contains(paraStyle) || commonElements.Contains(paraStyle))
                    {
                        validity &= validateContextProceduralA400M(paraStyle, prevPara, nextPara, eachPara);
                    }
                }
            }

            return validity;

        }

        // ReSharper disable once FunctionComplexityOverflow
        private bool dealWithForgottenParagraphs(Paragraph eachPara, string paraStyle)
        {
            
            // Get first 50 chars of the paragraph for the message if one is displayed
            string first50Chars = new string(eachPara.Range.Text.Take(50).ToArray());
            // The text is cut to 50 characters and its line breaks are removed, so it fits on one
            // line of the failure message.
            first50Chars = first50Chars.Replace("\r","").Replace("\n","");

            // S1000Dheading is accepted without a prompt, even though it appears in none of the
            // style lists' descriptive or procedural sets.
            if (paraStyle == "S1000Dheading")
            {
                return true;
            }

            // Only non-empty text with no table and no inline shape counts as forgotten. Empty
            // paragraphs and paragraphs holding a table or a graphic pass silently.
            if (eachPara.Range.Text != "\r" && eachPara.Range.Tables.Count < 1 && eachPara.Range.InlineShapes.Count < 1)
            {
                // The paragraph is selected and highlighted before the modal dialog opens, so the
                // user can see which text the question is about. Validation waits until the dialog
                // is answered.
                MoveCursorToFailedParagraph(eachPara);
                HighlightForgottenPara(eachPara);

                //Message about highlighted para not having a style
                DialogResult resultOfDialog = MessageBox.Show("Text which has not been styled has been detected (Style detected is: " + paraStyle + ". \r\n" +
                    "It has been highlighted in Terquoise colour in the document for you).\r\nWould you like the 'S1000D Ignore' Style applied to this text automatically? \r\n" +
                    "Click No to skip this DM and move on.\r\nIt will then fail the validation to allow you to manually change it.", "Unstyled Text", MessageBoxButtons.YesNo);

                if (resultOfDialog == DialogResult.Yes)
                {
                    // After restyling, the method returns true, and the new Ignore style is not
                    // run through the context checks on this pass.
                    DocumentProperties.convertParaToStyleIgnore(eachPara);
                    GlobalVars.valWindow.writeToWindow("Converting unstyled para to 'S1000D Ignore");
                }
                else if (resultOfDialog == DialogResult.No)
                {
                    GlobalVars.valWindow.writeToWindow("Unstyled text detected. User chose to skip the DM and fix manually", "fail");
                    GlobalVars.valWindow.writeToWindow("The unstyled text has been highlighted in Terquoise. The text is: " + first50Chars + "...", "fail");
                    // Answering No fails the paragraph, and preValidateContainers then stops the
                    // whole run.
                    return false;
                }

            }

            return true;
        }

        // ReSharper disable once CyclomaticComplexity
        // ReSharper disable once maintainabilityIndex
        public bool validateContextDescriptiveA400M(string currentPara, string prevPara, string nextPara, Paragraph eachPara)
        {
            // Every branch can set validity to false, and one branch may write more than one
            // message. Examples are a SubPara title that is out of order and also has a bad next
            // style. The caller gets one combined result.
            bool validity = true;

            // Overwrites the dtd field, so the error wording chosen in showValErrorMessage matches
            // the rules being applied.
            dtd = "descriptive";

            if (currentPara == "S1000D Ignore")
            {
                //Do nothing
                validity = true;
            }

            else if (currentPara == "S1000D ParaText")
            {
                validity = true;

            }

            else if (currentPara == "S1000D RandList" || currentPara == "S1000D NumberedList")
            {

            }
            else if (currentPara == "S1000D Para0 Title")
            {
                //If you have a 'Para0 Title' style after a 'Para0 Title' or 'ParaText' then you are trying to start a new MS word style Heading1
                if (nextPara == "END OF DM" || (nextPara != "S1000D ParaText" &&
                    nextPara != "S1000D SubPara1 Title" &&
                    nextPara != "S1000D WARNING" &&
                    nextPara != "S1000D CAUTION" &&
                    nextPara != "S1000D NOTE" &&
                    nextPara != "S1000D Ignore" &&
                    nextPara != "S1000D RandList" &&
                    nextPara != "S1000D NumberedList" &&
                    nextPara != "Table" &&
                    nextPara != "S1000D Table Title" &&
                    nextPara != "Figure" &&
                    nextPara != null))
                {
                    // A Para0 Title fails when it is the last paragraph, or when the next style is
                    // not ParaText, a SubPara1 Title, a safety notice, Ignore, a list, a table or
                    // a figure item. A null next style is allowed.
                    MoveCursorToFailedParagraph(eachPara);
                    HighlightProblemPara(eachPara);
                    showValErrorMessage(nextPara, currentPara, prevPara);
                    validity = false;
                }

                // Set even when the checks above failed, so later SubPara titles are judged
                // against level 0 after any Para0 Title.
                currentNestedElement = "p0";
            }

            else if (currentPara == "S1000D SubPara1 Title")
            {

                // Fails when no Para0 Title has been seen since the reset. With
                // currentNestedElement still "", a SubPara1 Title at the start of a module fails.
                if (currentNestedElement != "p0" && currentNestedElement != "p0p1" && currentNestedElement != "p0p1p2" && currentNestedElement != "p0p1p2p3" && currentNestedElement != "p0p1p2p3p4")
                {
                    GlobalVars.valWindow.writeToWindow("Subpara1 Title requested before Para0 Title. Make sure you have a Para0 Title first.", "fail");
                    MoveCursorToFailedParagraph(eachPara);
                    HighlightProblemPara(eachPara);
                    validity = false;
                }

                // The next style may go one level deeper, to a SubPara2 Title, but a jump to a
                // deeper or shallower title fails here.
                if (nextPara == "END OF DM" || (nextPara != "S1000D ParaText" &&
                nextPara != "S1000D SubPara2 Title" &&
                nextPara != "S1000D WARNING" &&
                nextPara != "S1000D CAUTION" &&
                nextPara != "S1000D NOTE" &&
                nextPara != "S1000D Ignore" &&
                nextPara != "S1000D RandList" &&
                nextPara != "S1000D NumberedList" &&
                nextPara != "Table" &&
                nextPara != "S1000D Table Title" &&
                nextPara != "Figure" &&
                nextPara != null))
                {
                    MoveCursorToFailedParagraph(eachPara);
                    HighlightProblemPara(eachPara);
                    showValErrorMessage(nextPara, currentPara, prevPara);
                    validity = false;
                }

                // Moves the nesting level to 1, even from a deeper level. A following SubPara3
                // Title then fails until a SubPara2 Title appears again.
                currentNestedElement = "p0p1";
            }

            else if (currentPara == "S1000D SubPara2 Title")
            {

                // A SubPara2 Title needs level 1 or deeper, meaning a SubPara1 Title must have
                // come since the last Para0 Title.
                if (currentNestedElement != "p0p1" && currentNestedElement != "p0p1p2" && currentNestedElement != "p0p1p2p3" && currentNestedElement != "p0p1p2p3p4")
                {
                    GlobalVars.valWindow.writeToWindow("Subpara2 Title requested before Subpara1 Title. Make sure you have a Subpara1 Title first.", "fail");
                    MoveCursorToFailedParagraph(eachPara);
                    HighlightProblemPara(eachPara);
                    validity = false;
                }

                if (nextPara == "END OF DM" || (nextPara != "S1000D ParaText" &&
                nextPara != "S1000D SubPara3 Title" &&
                nextPara != "S1000D WARNING" &&
                nextPara != "S1000D CAUTION" &&
                nextPara != "S1000D NOTE" &&
                nextPara != "S1000D Ignore" &&
                nextPara != "S1000D RandList" &&
                nextPara != "S1000D NumberedList" &&
                nextPara != "Table" &&
                nextPara != "S1000D Table Title" &&
                nextPara != "Figure" &&
                nextPara != null))
                {
                    MoveCursorToFailedParagraph(eachPara);
                    HighlightProblemPara(eachPara);
                    showValErrorMessage(nextPara, currentPara, prevPara);
                    validity = false;
                }


                // Fixes the level at 2, which is what a following SubPara3 Title checks for.
                currentNestedElement = "p0p1p2";
            }

            else if (currentPara == "S1000D SubPara3 Title")
            {

                // A SubPara3 Title needs level 2 or deeper; a SubPara3 Title directly after a
                // SubPara1 Title fails here.
                if (currentNestedElement != "p0p1p2" && currentNestedElement != "p0p1p2p3" && currentNestedElement != "p0p1p2p3p4")
                {
                    GlobalVars.valWindow.writeToWindow("Subpara3 Title requested before Subpara2 Title. Make sure you have a Subpara2 Title first.", "fail");
                    MoveCursorToFailedParagraph(eachPara);
                    HighlightProblemPara(eachPara);
                    validity = false;
                }

                if (nextPara == "END OF DM" || (currentNestedElement != "subpara2" && nextPara != "S1000D ParaText" &&
                nextPara != "S1000D SubPara4 Title" &&
                nextPara != "S1000D WARNING" &&
                nextPara != "S1000D CAUTION" &&
                nextPara != "S1000D NOTE" &&
                nextPara != "S1000D Ignore" &&
                nextPara != "S1000D RandList" &&
                nextPara != "S1000D NumberedList" &&
                nextPara != "Table" &&
                nextPara != "S1000D Table Title" &&
                nextPara != "Figure" &&
                nextPara != null))
                {
                    MoveCursorToFailedParagraph(eachPara);
                    HighlightProblemPara(eachPara);
                    showValErrorMessage(nextPara, currentPara, prevPara);
                    validity = false;
                }

                // Fixes the level at 3, which a SubPara4 Title requires.
                currentNestedElement = "p0p1p2p3";
            }

            else if (currentPara == "S1000D SubPara4 Title")
            {

                // SubPara4 Title is the deepest level. It needs a SubPara3 Title since the last
                // shallower title.
                if (currentNestedElement != "p0p1p2p3" && currentNestedElement != "p0p1p2p3p4")
                {
                    GlobalVars.valWindow.writeToWindow("Subpara4 Title requested before Subpara3 Title. Make sure you have a Subpara3 Title first.", "fail");
                    MoveCursorToFailedParagraph(eachPara);
                    HighlightProblemPara(eachPara);
                    validity = false;
                }

                // No SubPara title is in the allowed next list at this depth, so any title
                // directly after a SubPara4 Title fails.
                if (nextPara == "END OF DM" || (nextPara != "S1000D ParaText" &&
                nextPara != "S1000D WARNING" &&
                nextPara != "S1000D CAUTION" &&
                nextPara != "S1000D NOTE" &&
                nextPara != "S1000D Ignore" &&
                nextPara != "S1000D RandList" &&
                nextPara != "S1000D NumberedList" &&
                nextPara != "Table" &&
                nextPara != "S1000D Table Title" &&
                nextPara != "Figure" &&
                nextPara != null))
                {
                    MoveCursorToFailedParagraph(eachPara);
                    HighlightProblemPara(eachPara);
                    showValErrorMessage(nextPara, currentPara, prevPara);
                    validity = false;
                }



                currentNestedElement = "p0p1p2p3p4";
            }

            else if (currentPara == "S1000D WARNING")
            {
                // Fails only when both tests fail: the previous style is not a title, and the next
                // style is not allowed. Example: prev ParaText with next Figure fails. Prev Para0
                // Title passes whatever follows.
                if (prevPara != "S1000D Para0 Title" && prevPara != "S1000D SubPara1 Title" && prevPara != "S1000D SubPara2 Title" && prevPara != "S1000D SubPara3 Title" && prevPara != "S1000D SubPara4 Title"
                   && nextPara != "S1000D ParaText"
                    && nextPara != "S1000D WARNING"
                    && nextPara != "S1000D CAUTION"
                    && nextPara != "S1000D NOTE"
                    && nextPara != "S1000D Ignore"
                    && nextPara != "S1000D RandList"
                    && nextPara != "S1000D NumberedList"
                    && nextPara != "Table"
                    && nextPara != "S1000D Table Title"
                    && nextPara != null
                   && nextPara != "END OF DM")
                {
                    MoveCursorToFailedParagraph(eachPara);
                    HighlightProblemPara(eachPara);
                    showValErrorMessage(nextPara, currentPara, prevPara);
                    validity = false;
                }
            }
            else if (currentPara == "S1000D CAUTION")
            {
                // Same shape as the WARNING rule, but WARNING is missing from the allowed next
                // styles. A CAUTION followed by a WARNING therefore fails unless a title sits
                // directly above it.
                if (prevPara != "S1000D Para0 Title" && prevPara != "S1000D SubPara1 Title" && prevPara != "S1000D SubPara2 Title" && prevPara != "S1000D SubPara3 Title" && prevPara != "S1000D SubPara4 Title"
                   && nextPara != "S1000D ParaText"
                    && nextPara != "S1000D CAUTION"
                    && nextPara != "S1000D NOTE"
                    && nextPara != "S1000D Ignore"
                    && nextPara != "S1000D RandList"
                    && nextPara != "S1000D NumberedList"
                    && nextPara != "Table"
                    && nextPara != "S1000D Table Title"
                    && nextPara != null
                   && nextPara != "END OF DM")
                {
                    MoveCursorToFailedParagraph(eachPara);
                    HighlightProblemPara(eachPara);
                    showValErrorMessage(nextPara, currentPara, prevPara);
                    validity = false;
                }
            }

            else if (currentPara == "S1000D NOTE")
            {
                // A NOTE may not be followed by a WARNING or a CAUTION. Any other next style
                // passes.
                if (nextPara == "S1000D WARNING" || nextPara == "S1000D CAUTION")
                {
                    MoveCursorToFailedParagraph(eachPara);
                    HighlightProblemPara(eachPara);
                    showValErrorMessage(nextPara, currentPara, prevPara);
                    validity = false;
                }
            }

            else if (currentPara == "S1000D DM Title")
            {

            }

            else if (currentPara == "S1000D Table Title")
            {
                // Counted here and compared with tableCount after the loop in
                // preValidateContainers.
                tableTitleCount = tableTitleCount + 1;
            }

            else if (currentPara == "S1000D Figure Title")
            {
                // Counted here and compared with figCount after the loop, unless graphic errors
                // are ignored.
                figTitleCount = figTitleCount + 1;
            }

            else if (currentPara == "S1000D Legend")
            {
                //A400M contexts for Descriptive DMs

                if (prevPara != "Figure" && prevPara != "S1000D Legend" && prevPara != "S1000D Figure Title")
                {
                    showValErrorMessage(nextPara, currentPara, prevPara);
                    HighlightProblemPara(eachPara);
                    validity = false;
                }
            }


            else
            {
                // This can most likely ONLY be Normal, Table or Figure Styles

            }

            return validity;
        }

        // ReSharper disable once FunctionComplexityOverflow
        // ReSharper disable once CyclomaticComplexity
        public bool validateContextProceduralA400M(string currentPara, string prevPara, string nextPara, Paragraph eachPara)
        {
            // Unlike preValidateContainers, this method does not stop at the first failure. It
            // reports, highlights and returns the combined result for one paragraph.
            bool validity = true;

            // Makes showValErrorMessage use the procedural wording for any message written during
            // this call.
            dtd = "procedural";

            if (currentPara == "S1000D Ignore")
            {
                //Do nothing
                validity = true;
            }
            
            else if (currentPara == "S1000D ParaText")
            {
                // ParaText fails here. The if chain below is separate from the Ignore and ParaText
                // tests, and ParaText falls to its empty else, so this result stands.
                GlobalVars.valWindow.writeToWindow("!!!!! Cannot have 'S1000D ParaText' in a Procedural DM type. Use S1000D Step(s) instead. !!!!!");
                HighlightProblemPara(eachPara);
                validity = false;

            }

            //Items can occur before step1
            if (currentPara == "S1000Dheading")
            {
                //Do nothing
                validity = true;

            }
            else if (currentPara == "S1000D Step Title")
            {
                //A400M contexts for Procedural DMs

                if (nextPara != "S1000D Step1"
                    && nextPara != "S1000D Step2"
                    && nextPara != "S1000D Step3"
                    && nextPara != "S1000D Step4"
                    && nextPara != "S1000D Step5"
                    && nextPara != "S1000D Step6"
                    && nextPara != "S1000D Step7"
                    && nextPara != "S1000D WARNING"
                    && nextPara != "S1000D CAUTION"
                    && nextPara != "S1000D NOTE")
                {

                    // A Step Title must be followed by a step of any level or by a safety notice.
                    // A null next style, END OF DM, or a list fails.
                    showValErrorMessage(nextPara, currentPara, prevPara);
                    HighlightProblemPara(eachPara);
                    validity = false;
                }
            }

            else if (currentPara == "S1000D Step1")
            {
                //A400M contexts for Procedural DMs
                if (prevPara == "S1000D Step Title"
                    || prevPara == "S1000Dheading"
                    || prevPara == "S1000D Step1"
                    || prevPara == "S1000D Step2"
                    || prevPara == "S1000D Step3"
                    || prevPara == "S1000D Step4"
                    || prevPara == "S1000D Step5"
                    || prevPara == "S1000D Step6"
                    || prevPara == "S1000D Step7"
                    || prevPara == "S1000D WARNING"
                    || prevPara == "S1000D CAUTION"
                    || prevPara == "S1000D NOTE"
                    || prevPara == "S1000D RandList"
                    || prevPara == "S1000D NumberedList"
                    || prevPara == "Table"
                    || prevPara == "Figure"
                    || prevPara == "S1000D Figure Title"
                    || prevPara == "S1000D Legend"
                    || prevPara == "S1000D Supplies & Equip"
                    || prevPara == "S1000D Req Conds <reqcond>"
                    || prevPara == "START OF DM"
                    || nextPara == "END OF DM")
                {
                    //Do nothing
                    validity = true;
                }
                else
                {

                    // Step1 has the widest list of allowed previous styles, including the start
                    // marker, headings, Supplies & Equip and Req Conds. Being the last paragraph
                    // also passes.
                    this.showValErrorMessage(nextPara, currentPara, prevPara);
                    HighlightProblemPara(eachPara);
                    validity = false;
                }

                // Set whether or not Step1 passed, so later Step2 paragraphs are judged by
                // position only.
                step1Exists = true;

            }

            else if (currentPara == "S1000D Step2")
            {
                // A Step2 with no earlier Step1 fails with its own message, whatever its
                // neighbours are.
                if (step1Exists)
                {
                    //A400M contexts for Procedural DMs
                    if (prevPara == "S1000D Step Title"
                        || prevPara == "S1000D Step1"
                        || prevPara == "S1000D Step2"
                        || prevPara == "S1000D Step3"
                        || prevPara == "S1000D Step4"
                        || prevPara == "S1000D Step5"
                        || prevPara == "S1000D Step6"
                        || prevPara == "S1000D Step7"
                        || prevPara == "S1000D WARNING"
                        || prevPara == "S1000D CAUTION"
                        || prevPara == "S1000D NOTE"
                        || prevPara == "S1000D RandList"
                        || prevPara == "S1000D NumberedList"
                        || prevPara == "Table"
                        || prevPara == "Figure"
                        || prevPara == "S1000D Figure Title"
                        || prevPara == "S1000D Legend"
                        || nextPara == "END OF DM")
                    {
                        //Do nothing
                        validity = true;
                    }
                    else
                    {

                        // Reached when the previous style is not allowed; for example, a Step2
                        // directly after Supplies & Equip fails.
                        this.showValErrorMessage(nextPara, currentPara, prevPara);
                        HighlightProblemPara(eachPara);
                        validity = false;
                    }
                }
                else
                {
                    GlobalVars.valWindow.writeToWindow("Cannot have a Step2 without a Step1. Not S1000D compliant. Move the content, or change the MS Word Style.", "fail");
                    HighlightProblemPara(eachPara);
                    validity = false;
                }
                // Set even on failure, so a Step3 after a failing Step2 does not report the
                // missing level a second time.
                step2Exists = true;
            }
            else if (currentPara == "S1000D Step3")
            {
                // For StepN, the allowed previous steps start at level N-1. Example: Step1, Step2,
                // Step3, Step2, Step4 fails at Step4. Step3 has been seen, but the previous style
                // is Step2.
                if (step2Exists)
                {
                    //A400M contexts for Procedural DMs
                    if (prevPara == "S1000D Step Title"
                        || prevPara == "S1000D Step2"
                        || prevPara == "S1000D Step3"
                        || prevPara == "S1000D Step4"
                        || prevPara == "S1000D Step5"
                        || prevPara == "S1000D Step6"
                        || prevPara == "S1000D Step7"
                        || prevPara == "S1000D WARNING"
                        || prevPara == "S1000D CAUTION"
                        || prevPara == "S1000D NOTE"
                        || prevPara == "S1000D RandList"
                        || prevPara == "S1000D NumberedList"
                        || prevPara == "Table"
                        || prevPara == "Figure"
                        || prevPara == "S1000D Figure Title"
                        || prevPara == "S1000D Legend"
                        || nextPara == "END OF DM")
                    {
                        //Do nothing
                        validity = true;
                    }
                    else
                    {

                        this.showValErrorMessage(nextPara, currentPara, prevPara);
                        HighlightProblemPara(eachPara);
                        validity = false;
                    }
                }
                else
                {
                    GlobalVars.valWindow.writeToWindow("Cannot have a Step3 without a Step2. Not S1000D compliant. Move the content, or change the MS Word Style.", "fail");
                    HighlightProblemPara(eachPara);
                    validity = false;
                }
                // The flag records any Step3, passing or not, and it stays set for the rest of the
                // run.
                step3Exists = true;
            }
            else if (currentPara == "S1000D Step4")
            {
                // Step4 needs an earlier Step3 and a previous style of Step3 or deeper, a Step
                // Title, a safety notice, a list or a figure item.
                if (step3Exists)
                {
                    //A400M contexts for Procedural DMs
                    if (prevPara == "S1000D Step Title"
                        || prevPara == "S1000D Step3"
                        || prevPara == "S1000D Step4"
                        || prevPara == "S1000D Step5"
                        || prevPara == "S1000D Step6"
                        || prevPara == "S1000D Step7"
                        || prevPara == "S1000D WARNING"
                        || prevPara == "S1000D CAUTION"
                        || prevPara == "S1000D NOTE"
                        || prevPara == "S1000D RandList"
                        || prevPara == "S1000D NumberedList"
                        || prevPara == "Table"
                        || prevPara == "Figure"
                        || prevPara == "S1000D Figure Title"
                        || prevPara == "S1000D Legend"
                        || nextPara == "END OF DM")
                    {
                        //Do nothing
                        validity = true;
                    }
                    else
                    {

                        this.showValErrorMessage(nextPara, currentPara, prevPara);
                        HighlightProblemPara(eachPara);
                        validity = false;
                    }
                }
                else
                {
                    GlobalVars.valWindow.writeToWindow("Cannot have a Step4 without a Step3. Not S1000D compliant. Move the content, or change the MS Word Style.", "fail");
                    HighlightProblemPara(eachPara);
                    validity = false;
                }
                // Set regardless of the outcome, so that Step5 paragraphs are judged by their
                // position.
                step4Exists = true;
            }
            else if (currentPara == "S1000D Step5")
            {
                // Step5 needs an earlier Step4 and a previous style of Step4 or deeper, or another
                // allowed item.
                if (step4Exists)
                {
                    //A400M contexts for Procedural DMs
                    if (prevPara == "S1000D Step Title"
                        || prevPara == "S1000D Step4"
                        || prevPara == "S1000D Step5"
                        || prevPara == "S1000D Step6"
                        || prevPara == "S1000D Step7"
                        || prevPara == "S1000D WARNING"
                        || prevPara == "S1000D CAUTION"
                        || prevPara == "S1000D NOTE"
                        || prevPara == "S1000D RandList"
                        || prevPara == "S1000D NumberedList"
                        || prevPara == "Table"
                        || prevPara == "Figure"
                        || prevPara == "S1000D Figure Title"
                        || prevPara == "S1000D Legend"
                        || nextPara == "END OF DM")
                    {
                        //Do nothing
                        validity = true;

                    }
                    else
                    {

                        this.showValErrorMessage(nextPara, currentPara, prevPara);
                        HighlightProblemPara(eachPara);
                        validity = false;
                    }
                }
                else
                {
                    GlobalVars.valWindow.writeToWindow("Cannot have a Step5 without a Step4. Not S1000D compliant. Move the content, or change the MS Word Style.", "fail");
                    HighlightProblemPara(eachPara);
                    validity = false;
                }
                // Set regardless of the outcome, so that Step6 paragraphs are judged by their
                // position.
                step5Exists = true;
            }
            else if (currentPara == "S1000D Step6")
            {
                if (step5Exists)
                {
                    // For any schema name containing "SGML", writes a Step 6 failure message and
                    // highlights the paragraph before the position check below.
                    if(GlobalVars.schemaName.Contains("SGML"))
                    {
                        GlobalVars.valWindow.writeToWindow("Cannot have a Step 6 in an S1000D 1.9 DM. Not S1000D compliant.", "fail");
                        HighlightProblemPara(eachPara);
                        validity = false;
                    }
                    //A400M contexts for Procedural DMs
                    if (prevPara == "S1000D Step Title"
                        || prevPara == "S1000D Step5"
                        || prevPara == "S1000D Step6"
                        || prevPara == "S1000D Step7"
                        || prevPara == "S1000D WARNING"
                        || prevPara == "S1000D CAUTION"
                        || prevPara == "S1000D NOTE"
                        || prevPara == "S1000D RandList"
                        || prevPara == "S1000D NumberedList"
                        || prevPara == "Table"
                        || prevPara == "Figure"
                        || prevPara == "S1000D Figure Title"
                        || prevPara == "S1000D Legend"
                        || nextPara == "END OF DM")
                    {
                        //Do nothing
                        validity = true;
                    }
                    else
                    {

                        this.showValErrorMessage(nextPara, currentPara, prevPara);
                        HighlightProblemPara(eachPara);
                        validity = false;
                    }
                }
                else
                {
                    GlobalVars.valWindow.writeToWindow("Cannot have a Step6 without a Step5. Not S1000D compliant. Move the content, or change the MS Word Style.", "fail");
                    HighlightProblemPara(eachPara);
                    validity = false;
                }
                // Step7 is the deepest level, so no flag is kept for it.
                step6Exists = true;
            }

            else if (currentPara == "S1000D Step7")
            {
                // Step7 needs an earlier Step6, and gets the same SGML schema message and position
                // check as Step6.
                if (step6Exists)
                {
                    if (GlobalVars.schemaName.Contains("SGML"))
                    {
                        GlobalVars.valWindow.writeToWindow("Cannot have a Step 7 in an S1000D 1.9 DM. Not S1000D compliant.", "fail");
                        HighlightProblemPara(eachPara);
                        validity = false;
                    }
                    //A400M contexts for Procedural DMs
                    if (prevPara == "S1000D Step Title"
                        || prevPara == "S1000D Step6"
                        || prevPara == "S1000D Step7"
                        || prevPara == "S1000D WARNING"
                        || prevPara == "S1000D CAUTION"
                        || prevPara == "S1000D NOTE"
                        || prevPara == "S1000D RandList"
                        || prevPara == "S1000D NumberedList"
                        || prevPara == "Table"
                        || prevPara == "Figure"
                        || prevPara == "S1000D Figure Title"
                        || prevPara == "S1000D Legend"
                        || nextPara == "END OF DM")
                    {
                        //Do nothing
                        validity = true;
                    }
                    else
                    {
                        this.showValErrorMessage(nextPara, currentPara, prevPara);
                        HighlightProblemPara(eachPara);
                        validity = false;
                    }
                }
                else
                {
                    GlobalVars.valWindow.writeToWindow("Cannot have a Step7 without a Step6. Not S1000D compliant. Move the content, or change the MS Word Style.", "fail");
                    HighlightProblemPara(eachPara);
                    validity = false;
                }
            }

            else if (currentPara == "S1000D Req Conds <reqcond>")
            {
                if (nextPara == "END OF DM" || (nextPara != "S1000D Step1"
                    && nextPara != "S1000D Req Conds <reqcond>"
                    && nextPara != "S1000D Ignore"
                    && nextPara != "S1000D Supplies & Equip"
                    && nextPara != "S1000D Step Title"
                    ))
                {
                    // The next style must be one of the five listed. END OF DM fails, and so does
                    // null, because null differs from every listed name.
                    GlobalVars.valWindow.writeToWindow("Required Conditons (S1000D Req Conds <reqcond>) must be followed by another Required Condition, Step1, Step Title or Supplies and Equipment", "fail");
                    HighlightProblemPara(eachPara);
                    validity = false;
                }
            }

            else if (currentPara == "S1000D Close Up <closereq>")
            {
                // Close Up requirements may be followed only by more Close Up paragraphs, Ignore,
                // END OF DM or nothing (null). Any step after them fails.
                if (nextPara != null && nextPara != "S1000D Close Up <closereq>" && nextPara != "S1000D Ignore" && nextPara != "END OF DM")
                {
                    GlobalVars.valWindow.writeToWindow("Close Up requirements (S1000D Close Up <closereq>) must be either at the end of the DM, have another Close Up step or be an S1000D Ignore style. Next Paragraph appears to be Styled:" + nextPara , "fail");
                    HighlightProblemPara(eachPara);
                    validity = false;
                }
            }

            else if (currentPara == "S1000D WARNING") //WARNING
            {
                // A procedural WARNING fails after a NOTE or a CAUTION, when it is last (null or
                // END OF DM), or when a list follows it.
                if (prevPara == "S1000D NOTE" || prevPara == "S1000D CAUTION" || nextPara == null || nextPara == "END OF DM" || nextPara == "S1000D RandList" || nextPara == "S1000D NumberedList")
                {
                    MoveCursorToFailedParagraph(eachPara);
                    HighlightProblemPara(eachPara);
                    showValErrorMessage(nextPara, currentPara, prevPara);
                    validity = false;
                }
            }
            else if (currentPara == "S1000D CAUTION") // CAUTION
            {
                // A CAUTION fails after a NOTE, before a WARNING, when it is last, or when a list
                // follows it.
                if (prevPara == "S1000D NOTE" || nextPara == "S1000D WARNING" || nextPara == null || nextPara == "END OF DM" || nextPara == "S1000D RandList" || nextPara == "S1000D NumberedList")
                {
                    MoveCursorToFailedParagraph(eachPara);
                    HighlightProblemPara(eachPara);
                    showValErrorMessage(nextPara, currentPara, prevPara);
                    validity = false;
                }
            }
            else if (currentPara == "S1000D NOTE") // NOTE
            {
                // A NOTE fails before a WARNING, a CAUTION or either list style, and passes at the
                // end of the module.
                if (nextPara == "S1000D WARNING" || nextPara == "S1000D CAUTION" || nextPara == "S1000D RandList" || nextPara == "S1000D NumberedList")
                {
                    MoveCursorToFailedParagraph(eachPara);
                    HighlightProblemPara(eachPara);
                    showValErrorMessage(nextPara, currentPara, prevPara);
                    validity = false;
                }
            }

            else if (currentPara == "S1000D Table Title")
            {
                // Counted for the table title check in preValidateContainers. No count check is
                // made when this runs from the safety section.
                tableTitleCount = tableTitleCount + 1;
            }


            else if (currentPara == "S1000D Figure Title")
            {
                figTitleCount++;
            }

            else if (currentPara == "S1000D Legend")
            {
                // Stricter than the descriptive rule: a Figure Title directly before a Legend
                // fails here.
                if (prevPara != "Figure" && prevPara != "S1000D Legend")
                {
                    showValErrorMessage(nextPara, currentPara, prevPara);
                    HighlightProblemPara(eachPara);
                    validity = false;
                }
            }
            else
            {
                // This can only be styles such as S1000D Supplies & Equip which need no validation
            }

            return validity;
        }

        /// <summary>
        /// Chooses the wording from the style being checked and, for WARNING and CAUTION, from the
        /// dtd field last set by a context check. When dtd is neither value, a WARNING or CAUTION
        /// error writes nothing. Parameters run next, current, previous, the reverse of the context
        /// methods' order.
        /// </summary>
        public void showValErrorMessage(string nextPara, string currentPara, string prevPara)
        {
            if (currentPara == "S1000D Step Title")
            {
                // The wording names the next style, because Step Title errors depend only on what
                // follows it.
                GlobalVars.valWindow.writeToWindow("Cannot have a " + nextPara + " after a " + currentPara +
                                                   ". Not S1000D compliant. Move the content, or change the MS Word Style.",
                                                   "fail");
            }
            else if (currentPara == "S1000D NOTE")
            {
                // For a NOTE, a list after it gets the list message. Any other cause, a WARNING or
                // CAUTION after it, gets the move-the-NOTE message.
                if (nextPara == "S1000D NumberedList" || nextPara == "S1000D RandList")
                {
                    GlobalVars.valWindow.writeToWindow(
                        "NOTEs cannot contain RandLists or NumberedLists.", "fail");
                }
                else
                {
                    GlobalVars.valWindow.writeToWindow(
                        "Please move the NOTE to above the paragraph it relates to. This problem could be due to the following style being a Warning or Caution."
                        , "fail");
                }
            }
            else if (currentPara == "S1000D WARNING")
            {
                if (dtd == "descriptive")
                {
                    GlobalVars.valWindow.writeToWindow(
                        "WARNING out of context. WARNING is currently positioned after " + prevPara +
                        " and is followed by " + nextPara +
                        ". WARNINGS can only be followed by S1000D CAUTIONS, NOTES or S1000D ParaText. " +
                        "They must also be directly under a section title, or another WARNING. Please move the WARNING.", "fail");
                }
                else if (dtd == "procedural")
                {
                    // Splits the procedural WARNING failure into its two causes: a NOTE or CAUTION
                    // before it, or any other case.
                    if (prevPara == "S1000D NOTE" || prevPara == "S1000D CAUTION")
                    {
                        GlobalVars.valWindow.writeToWindow(
                            "WARNING out of context. WARNINGS cannot follow NOTES or CAUTIONS. Please move the WARNING.", "fail");
                    }
                    else
                    {
                        GlobalVars.valWindow.writeToWindow(
                            "WARNING out of context. WARNINGS can only be followed by CAUTIONS, NOTES or steps. \nThey must also be directly under other WARNINGS or steps. Please move the WARNING.", "fail");
                    }
                }
            }
            else if (currentPara == "S1000D CAUTION")
            {
                if (dtd == "descriptive")
                {
                    GlobalVars.valWindow.writeToWindow(
                        "CAUTIONS can only be followed by WARNINGS, CAUTIONS, NOTES or S1000D ParaText. " +
                        "They must also be directly under a section title, or another CAUTION. Please move the CAUTION.", "fail");
                }
                else if (dtd == "procedural")
                {
                    // Same split for CAUTION: only a NOTE before it gets the cannot-follow
                    // message.
                    if (prevPara == "S1000D NOTE")
                    {
                        GlobalVars.valWindow.writeToWindow(
                            "CAUTION out of context. CAUTIONS cannot follow NOTES. Please move the CAUTION.", "fail");
                    }
                    else
                    {
                        GlobalVars.valWindow.writeToWindow(
                            "CAUTIONS can only be followed by CAUTIONS, NOTES or steps. Please move the CAUTION.", "fail");
                    }
                }
            }
            else if (currentPara == "S1000D Legend")
            {
                // Legend errors depend on the previous style, so only prevPara appears in the
                // text.
                GlobalVars.valWindow.writeToWindow("Cannot have a " + prevPara +
                                                   " before an S1000D Legend. Legends must follow a graphic.", "fail");
            }
            else
            {
                // Default wording for every other style, including Para0 and SubPara titles and
                // steps with a bad neighbour.
                GlobalVars.valWindow.writeToWindow("Cannot have a " + nextPara + " after a " + currentPara +
                                                   ". Not S1000D compliant. Move the content, or change the MS Word Style.",
                                                   "fail");
            }


        }

        private void MoveCursorToFailedParagraph(Paragraph failedPara)
        {
            // Selecting the range moves the Word selection, and so the user's cursor, to the
            // failed paragraph.
            failedPara.Range.Select();
        }

        private void HighlightProblemPara(Paragraph failedPara)
        {
            // Highlighting failures are caught and shown in a message box, so validation carries
            // on instead of throwing.
            try
            {
                failedPara.Range.HighlightColorIndex = WdColorIndex.wdYellow;
            }
            catch
            {
                MessageBox.Show("Failed to highlight the failed paragraph.");
            }
        }

        private void HighlightForgottenPara(Paragraph forgottenPara)
        {
            try
            {
                // Turquoise marks unstyled text and keeps it apart from the yellow used for rule
                // failures.
                forgottenPara.Range.HighlightColorIndex = WdColorIndex.wdTurquoise;
            }
            catch
            {
                MessageBox.Show("Could not highlight the paragraph.");
            }
        }

        /// <summary>
        /// Adds one to figCount for each inline picture or embedded OLE object in the range. Other
        /// inline shape types are not counted, and floating shapes are not in InlineShapes at all.
        /// The caller must zero figCount first.
        /// </summary>
        private void getNumberOfFigures(Range range)
        {
            //get the number of figures in the document
            if (range.InlineShapes.Count > 0)
            {
                foreach (InlineShape s in range.InlineShapes)
                {
                    if (s != null)
                    {
                        if ((s.Type == WdInlineShapeType.wdInlineShapePicture)
                            || (s.Type == WdInlineShapeType.wdInlineShapeEmbeddedOLEObject))
                        {
                            figCount++;
                        }
                    }
                }
            }
        }
    }
}
