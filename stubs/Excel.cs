// Stand-in for Microsoft.Office.Interop.Excel: the types "Open DMRL in Excel" (Ribbon1.cs) names.
// Compile-only: Excel is reached through COM (Type.GetTypeFromCLSID + Activator.CreateInstance), which
// Mono does not serve, so no object ever implements these interfaces here. As in the real interop
// assembly they are interfaces; Workbooks.Open keeps Excel's 15 parameters.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform { xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3 }

    public interface Application
    {
        bool Visible { get; set; }
        Workbooks Workbooks { get; }
    }

    public interface Workbooks
    {
        Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null);
    }

    public interface Workbook
    {
        Sheets Worksheets { get; }
    }

    public interface Sheets
    {
    }
}
