// Stand-in for Word (Microsoft.Office.Interop.Word), written for this project. PHASE 1 SURFACE ONLY.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        public Document ActiveDocument { get { throw new NotImplementedException(); } }
        public Documents Documents { get { throw new NotImplementedException(); } }
        public Selection Selection { get { throw new NotImplementedException(); } }
        public void OrganizerCopy(string Source, string Destination, string Name, WdOrganizerObject Object) { throw new NotImplementedException(); }
    }

    public class Documents
    {
        public Document Add() { throw new NotImplementedException(); }
        public Document Add(ref object Template, object NewTemplate, object DocumentType, object Visible) { throw new NotImplementedException(); }
        public Document Open(string FileName) { throw new NotImplementedException(); }
        public Document Open(object FileName, object ConfirmConversions, object ReadOnly) { throw new NotImplementedException(); }
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform) { throw new NotImplementedException(); }
    }

    public class Document
    {
        public Window ActiveWindow { get { throw new NotImplementedException(); } }
        public ContentControls ContentControls { get { throw new NotImplementedException(); } }
        public bool FormsDesign { get { throw new NotImplementedException(); } }
        public string FullName { get { throw new NotImplementedException(); } }
        public Paragraphs Paragraphs { get { throw new NotImplementedException(); } }
        public StoryRanges StoryRanges { get { throw new NotImplementedException(); } }
        public Styles Styles { get { throw new NotImplementedException(); } }
        public Tables Tables { get { throw new NotImplementedException(); } }
        public void Activate() { throw new NotImplementedException(); }
        public void Close() { throw new NotImplementedException(); }
        public void Save() { throw new NotImplementedException(); }
        public void SaveAs2(string FileName) { throw new NotImplementedException(); }
        public void SaveAs2(object FileName, object FileFormat, object LockComments, object Password, object AddToRecentFiles,
            object WritePassword, object ReadOnlyRecommended, object EmbedTrueTypeFonts, object SaveNativePictureFormat,
            object SaveFormsData, object SaveAsAOCELetter, object Encoding, object InsertLineBreaks, object AllowSubstitutions,
            object LineEnding, object AddBiDiMarks, object CompatibilityMode) { throw new NotImplementedException(); }
        public void SaveAs2(ref object FileName, object FileFormat, object LockComments, object Password, object AddToRecentFiles,
            object WritePassword, object ReadOnlyRecommended, object EmbedTrueTypeFonts, object SaveNativePictureFormat,
            object SaveFormsData, object SaveAsAOCELetter, object Encoding, object InsertLineBreaks, object AllowSubstitutions,
            object LineEnding, object AddBiDiMarks, object CompatibilityMode) { throw new NotImplementedException(); }
        public void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles,
            ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat,
            ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions,
            ref object LineEnding, ref object AddBiDiMarks) { throw new NotImplementedException(); }
        public void Protect(WdProtectionType Type, object NoReset, object Password, object UseIRM, object EnforceStyleLock) { throw new NotImplementedException(); }
        public void Protect(WdProtectionType Type, ref object NoReset, ref object Password, ref object UseIRM, ref object EnforceStyleLock) { throw new NotImplementedException(); }
        public Range Range() { throw new NotImplementedException(); }
        public Range Range(int Start, int End) { throw new NotImplementedException(); }
        public Range Range(ref object Start, ref object End) { throw new NotImplementedException(); }
        public void ToggleFormsDesign() { throw new NotImplementedException(); }
        public void UpdateStyles() { throw new NotImplementedException(); }
        public void set_AttachedTemplate(ref object prop) { throw new NotImplementedException(); }
        public void set_AttachedTemplate(string prop) { throw new NotImplementedException(); }
    }

    public class Window { public Selection Selection { get { throw new NotImplementedException(); } } }

    public class Selection
    {
        public Range Range { get { throw new NotImplementedException(); } }
        public string Text { get { throw new NotImplementedException(); } }
        public void Copy() { throw new NotImplementedException(); }
        public int HomeKey(ref object Unit, ref object Extend) { throw new NotImplementedException(); }
        public int Move(ref object Unit, ref object Count) { throw new NotImplementedException(); }
    }

    public class Range
    {
        public int Start { get { throw new NotImplementedException(); } }
        public int End { get { throw new NotImplementedException(); } }
        public string Text { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public Find Find { get { throw new NotImplementedException(); } }
        public Font Font { get { throw new NotImplementedException(); } }
        public WdColorIndex HighlightColorIndex { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public InlineShapes InlineShapes { get { throw new NotImplementedException(); } }
        public ListFormat ListFormat { get { throw new NotImplementedException(); } }
        public ListParagraphs ListParagraphs { get { throw new NotImplementedException(); } }
        public ParagraphFormat ParagraphFormat { get { throw new NotImplementedException(); } }
        public Paragraphs Paragraphs { get { throw new NotImplementedException(); } }
        public Tables Tables { get { throw new NotImplementedException(); } }
        public ContentControls ContentControls { get { throw new NotImplementedException(); } }
        public bool InRange(Range Range) { throw new NotImplementedException(); }
        public void InsertAfter(string Text) { throw new NotImplementedException(); }
        public void InsertParagraphAfter() { throw new NotImplementedException(); }
        public void InsertParagraphBefore() { throw new NotImplementedException(); }
        public int MoveEnd(ref object Unit, ref object Count) { throw new NotImplementedException(); }
        public void Collapse(ref object Direction) { throw new NotImplementedException(); }
        public void Select() { throw new NotImplementedException(); }
        public dynamic get_Style() { throw new NotImplementedException(); }
        public void set_Style(ref object prop) { throw new NotImplementedException(); }
    }

    public class Find
    {
        public bool Execute(ref object FindText, object MatchCase, object MatchWholeWord, object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, object Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl) { throw new NotImplementedException(); }
    }

    public class Font
    {
        public string Name { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public float Size { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }

    public class ParagraphFormat { public WdParagraphAlignment Alignment { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } } }

    public class ListFormat
    {
        public int ListLevelNumber { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public WdListType ListType { get { throw new NotImplementedException(); } }
    }

    public class ListParagraphs { public int Count { get { throw new NotImplementedException(); } } }

    public class Paragraph
    {
        public Range Range { get { throw new NotImplementedException(); } }
        public Paragraph Next() { throw new NotImplementedException(); }
        public Paragraph Next(int Count) { throw new NotImplementedException(); }
        public Paragraph Previous() { throw new NotImplementedException(); }
        public Paragraph Previous(int Count) { throw new NotImplementedException(); }
        public dynamic get_Style() { throw new NotImplementedException(); }
        public void set_Style(ref object prop) { throw new NotImplementedException(); }
    }

    public class Paragraphs : IEnumerable<Paragraph>
    {
        public int Count { get { throw new NotImplementedException(); } }
        public Paragraph this[int Index] { get { throw new NotImplementedException(); } }
        public IEnumerator<Paragraph> GetEnumerator() { throw new NotImplementedException(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Style
    {
        public string NameLocal { get { throw new NotImplementedException(); } }
        public bool Hidden { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }

    public class Styles : IEnumerable<Style>
    {
        public IEnumerator<Style> GetEnumerator() { throw new NotImplementedException(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class StoryRanges : IEnumerable<Range>
    {
        public IEnumerator<Range> GetEnumerator() { throw new NotImplementedException(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Table
    {
        public Rows Rows { get { throw new NotImplementedException(); } }
        public Cell Cell(int Row, int Column) { throw new NotImplementedException(); }
    }

    public class Tables : IEnumerable<Table>
    {
        public int Count { get { throw new NotImplementedException(); } }
        public Table this[int Index] { get { throw new NotImplementedException(); } }
        public IEnumerator<Table> GetEnumerator() { throw new NotImplementedException(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Row
    {
        public Cells Cells { get { throw new NotImplementedException(); } }
        public Range Range { get { throw new NotImplementedException(); } }
    }

    public class Rows : IEnumerable<Row>
    {
        public int Count { get { throw new NotImplementedException(); } }
        public Row this[int Index] { get { throw new NotImplementedException(); } }
        public IEnumerator<Row> GetEnumerator() { throw new NotImplementedException(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Cell { public Range Range { get { throw new NotImplementedException(); } } }

    public class Cells : IEnumerable<Cell>
    {
        public int Count { get { throw new NotImplementedException(); } }
        public Cell this[int Index] { get { throw new NotImplementedException(); } }
        public IEnumerator<Cell> GetEnumerator() { throw new NotImplementedException(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ContentControl
    {
        public string Title { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public string Tag { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        public WdContentControlType Type { get { throw new NotImplementedException(); } }
        public BuildingBlock PlaceholderText { get { throw new NotImplementedException(); } }
        public Range Range { get { throw new NotImplementedException(); } }
        public RepeatingSectionItemColl RepeatingSectionItems { get { throw new NotImplementedException(); } }
    }

    public class ContentControls : IEnumerable<ContentControl>
    {
        public int Count { get { throw new NotImplementedException(); } }
        public ContentControl Add(WdContentControlType Type, ref object Range) { throw new NotImplementedException(); }
        public IEnumerator<ContentControl> GetEnumerator() { throw new NotImplementedException(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class BuildingBlock { public string Value { get { throw new NotImplementedException(); } } }

    public class RepeatingSectionItem { public RepeatingSectionItem InsertItemAfter() { throw new NotImplementedException(); } }

    public class RepeatingSectionItemColl { public RepeatingSectionItem this[int Index] { get { throw new NotImplementedException(); } } }

    public class InlineShape
    {
        public Application Application { get { throw new NotImplementedException(); } }
        public Range Range { get { throw new NotImplementedException(); } }
        public WdInlineShapeType Type { get { throw new NotImplementedException(); } }
    }

    public class InlineShapes : IEnumerable<InlineShape>
    {
        public int Count { get { throw new NotImplementedException(); } }
        public IEnumerator<InlineShape> GetEnumerator() { throw new NotImplementedException(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
