// Stand-in for MetroFramework.Controls: each Metro control is the matching WinForms control, plus the
// Metro-only properties the designers set. Those are cosmetic in Metro (colour scheme, theme, focus
// look, watermark) and are kept as plain properties; behaviour comes from the WinForms base class.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroButton : Button
    {
        public bool UseSelectable { get; set; }
    }

    public class MetroLabel : Label
    {
    }

    public class MetroCheckBox : CheckBox
    {
        public bool UseSelectable { get; set; }
        public MetroCheckBoxSize FontSize { get; set; }
    }

    public class MetroComboBox : ComboBox
    {
        public bool UseSelectable { get; set; }
    }

    public class MetroTextBox : TextBox
    {
        // The small button Metro can show inside the box; the designers only set it up hidden.
        public class MetroTextButton : Button
        {
            public bool UseSelectable { get; set; }
            public MetroColorStyle Style { get; set; }
            public MetroThemeStyle Theme { get; set; }
        }

        private readonly MetroTextButton customButton = new MetroTextButton();
        public MetroTextButton CustomButton { get { return customButton; } }
        public bool UseSelectable { get; set; }
        public MetroTextBoxSize FontSize { get; set; }
        public Color WaterMarkColor { get; set; }
        public Font WaterMarkFont { get; set; }
    }
}
