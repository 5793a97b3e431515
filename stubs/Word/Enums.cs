// Stand-in for Word (Microsoft.Office.Interop.Word), written for this project: the enum values the
// S1000Dconverter code uses, with Word's numbers.
namespace Microsoft.Office.Interop.Word
{
    public enum WdContentControlType
    {
        wdContentControlRichText = 0, wdContentControlText = 1, wdContentControlPicture = 2,
        wdContentControlComboBox = 3, wdContentControlDropdownList = 4, wdContentControlBuildingBlockGallery = 5,
        wdContentControlDate = 6, wdContentControlGroup = 7, wdContentControlCheckBox = 8,
        wdContentControlRepeatingSection = 9
    }

    public enum WdInlineShapeType
    {
        wdInlineShapeEmbeddedOLEObject = 1, wdInlineShapeLinkedOLEObject = 2, wdInlineShapePicture = 3,
        wdInlineShapeLinkedPicture = 4, wdInlineShapeChart = 12, wdInlineShapeSmartArt = 15
    }

    public enum WdListType
    {
        wdListNoNumbering = 0, wdListListNumOnly = 1, wdListBullet = 2, wdListSimpleNumbering = 3,
        wdListOutlineNumbering = 4, wdListMixedNumbering = 5, wdListPictureBullet = 6
    }

    public enum WdCollapseDirection { wdCollapseEnd = 0, wdCollapseStart = 1 }

    /// <summary>
    /// Only two units are named here; Word's WdUnits also has wdWord (2), wdSentence (3),
    /// wdParagraph (4) and more.
    /// </summary>
    public enum WdUnits { wdCharacter = 1, wdLine = 5 }

    public enum WdReplace { wdReplaceAll = 2 }

    public enum WdColorIndex { wdAuto = 0, wdTurquoise = 3, wdRed = 6, wdYellow = 7 }

    public enum WdOrganizerObject { wdOrganizerObjectStyles = 0 }

    public enum WdParagraphAlignment { wdAlignParagraphLeft = 0 }

    public enum WdProtectionType { wdNoProtection = -1 }
}
