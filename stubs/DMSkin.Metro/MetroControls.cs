// Stand-in for the third-party DMSkin.Metro library: plain WinForms controls that keep only the
// members ShowPrintForm's designer sets. Styles are stored and not drawn.
using System.Windows.Forms;

namespace DMSkin.Metro
{
    public enum MetroColorStyle { Yellow }

    public enum MetroThemeStyle { Light }

    public enum MetroComboBoxSize { Small }
}

namespace DMSkin.Metro.Controls
{
    public class MetroComboBox : ComboBox
    {
        public MetroComboBoxSize DM_FontSize { get; set; }

        public bool DM_UseSelectable { get; set; }
    }
}

namespace DMSkin.Metro.Components
{
    public class MetroToolTip : ToolTip
    {
        public MetroColorStyle Style { get; set; }

        public MetroThemeStyle Theme { get; set; }

        public object StyleManager { get; set; }
    }
}
