// Stand-in for small DevExpress namespaces the program imports (look and feel, skins, error
// provider, editor view info, data enums), written on plain WinForms because the real library
// can't be had here.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Data {
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.LookAndFeel {
    /// <summary>Named colours of the current skin (fixed colours here).</summary>
    public static class DXSkinColors {
        public static class FillColors {
            public static Color Primary => Color.FromArgb(30, 115, 220);
            public static Color Danger => Color.FromArgb(215, 50, 50);
            public static Color Question => Color.FromArgb(240, 160, 30);
            public static Color Success => Color.FromArgb(60, 160, 70);
            public static Color Warning => Color.FromArgb(250, 190, 40);
        }
        public static class ForeColors {
            public static Color DisabledText => Color.FromArgb(150, 150, 150);
            public static Color Question => Color.FromArgb(220, 130, 0);
            public static Color Critical => Color.FromArgb(200, 30, 30);
            public static Color Warning => Color.FromArgb(230, 150, 0);
            public static Color WindowText => SystemColors.WindowText;
        }
    }

    /// <summary>Look settings; Default is the application-wide one (its skin name is only kept).</summary>
    public class UserLookAndFeel {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel { SkinName = "Default" };
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public event EventHandler StyleChanged;
        public void SetSkinStyle(string skinName) { SkinName = skinName; StyleChanged?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.Skins {
    /// <summary>Only imported by the program; skins are not drawn by this stand-in.</summary>
    public static class SkinManager { }
}

namespace DevExpress.XtraEditors.DXErrorProvider {
    /// <summary>Shows an error mark next to a control.</summary>
    public class DXErrorProvider : ErrorProvider {
        public DXErrorProvider() { }
        public DXErrorProvider(ContainerControl parent) : base(parent) { }
    }
}

namespace DevExpress.XtraEditors.ViewInfo {
    /// <summary>Only imported by the program; holds nothing it uses.</summary>
    public static class ViewInfoPlaceholder { }
}
