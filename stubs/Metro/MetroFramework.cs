// Stand-in for MetroFramework (the "Metro" WinForms control library, not served by any registry here):
// the style enums the designers set. Only the members the code uses (shared/catalog/outside-members.txt).
namespace MetroFramework
{
    public enum MetroColorStyle { Default, Black, White, Silver, Blue, Green, Lime, Teal, Orange, Brown, Pink, Magenta, Purple, Red, Yellow }
    public enum MetroThemeStyle { Default, Light, Dark }
    public enum MetroTextBoxSize { Small, Medium, Tall }
    public enum MetroCheckBoxSize { Small, Medium, Tall }
}
