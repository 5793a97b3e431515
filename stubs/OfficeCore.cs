// Stand-in for Microsoft.Office.Core (office.dll): the one enum the code uses (Ribbon1.Designer: button size).
namespace Microsoft.Office.Core { public enum RibbonControlSize { RibbonControlSizeRegular = 0, RibbonControlSizeLarge = 1 } }
