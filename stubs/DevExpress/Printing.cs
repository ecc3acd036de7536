// Stand-in for the DevExpress printing value types (DevExpress.XtraPrinting, DevExpress.Drawing) a
// report sets on its controls, written plainly because the real library can't be had here.
using System;
using System.Drawing;

namespace DevExpress.XtraPrinting {
    public enum TextAlignment { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, TopJustify, MiddleJustify, BottomJustify }
    public enum BorderDashStyle { Solid, Dash, Dot, DashDot, DashDotDot, Double }
    [Flags] public enum BorderSide { None = 0, Left = 1, Top = 2, Right = 4, Bottom = 8, All = 15 }
    public enum PageInfo { None, Number, NumberOfTotal, RomNumber, RomLowNumber, DateTime, UserName, Total }

    /// <summary>Padding of a report control, at a given dpi.</summary>
    public struct PaddingInfo {
        public PaddingInfo(int left, int right, int top, int bottom, float dpi) { Left = left; Right = right; Top = top; Bottom = bottom; Dpi = dpi; }
        public PaddingInfo(int left, int right, int top, int bottom) : this(left, right, top, bottom, 100F) { }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public float Dpi { get; set; }
    }
}

namespace DevExpress.XtraPrinting.BarCode {
    /// <summary>Only imported by the program; holds nothing it uses.</summary>
    public static class BarCodePlaceholder { }
}

namespace DevExpress.XtraPrintingLinks {
    /// <summary>Only imported by the program; holds nothing it uses.</summary>
    public static class PrintingLinksPlaceholder { }
}

namespace DevExpress.Drawing {
    [Flags] public enum DXFontStyle { Regular = 0, Bold = 1, Italic = 2, Underline = 4, Strikeout = 8 }

    /// <summary>A report font: family, size in points and style.</summary>
    public class DXFont {
        public DXFont(string name, float size) : this(name, size, DXFontStyle.Regular) { }
        public DXFont(string name, float size, DXFontStyle style) { Name = name; Size = size; Style = style; }
        public string Name { get; }
        public float Size { get; }
        public DXFontStyle Style { get; }
        public Font ToFont() => new Font(Name, Size, (FontStyle)(int)Style);
    }

    public struct DXMargins {
        public DXMargins(float left, float right, float top, float bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public float Left { get; set; }
        public float Right { get; set; }
        public float Top { get; set; }
        public float Bottom { get; set; }
    }
}
