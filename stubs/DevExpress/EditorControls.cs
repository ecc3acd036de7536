// Stand-in for DevExpress.XtraEditors.Controls (editor buttons, list items, the image slider),
// written on plain WinForms because the real library can't be had here.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls {
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum PaintStyles { Default, Light }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ButtonPredefines { Glyph, Ellipsis, Down, Up, Left, Right, Plus, Minus, Delete, OK, Close, Undo, Redo, Search, Clear, Separator, Combo, DropDown }
    public enum AutoSlide { None, Forward, Backward }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }

    public class EditorButtonImageOptions {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public ImageAlignToText ImageToTextAlignment { get; set; }
    }

    /// <summary>A button of a ButtonEdit (or its descendants); Index is its place in the collection.</summary>
    public class EditorButton {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        /// <summary>
        /// The hovered, pressed and disabled appearances, superTip and toolTipAnchor are accepted
        /// and dropped in this stub, whereas DevExpress keeps them on the button for its hover,
        /// pressed and disabled states and its tooltip.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered,
            AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag, object superTip, ToolTipAnchor toolTipAnchor) {
            Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions(); Shortcut = shortcut; ToolTip = toolTip; Tag = tag;
            if (appearance != null) Appearance = appearance;
        }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public EditorButtonImageOptions ImageOptions { get; } = new EditorButtonImageOptions();
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public int Index { get; internal set; } = -1;
        /// <summary>Text drawn on the button: the caption, else a sign for the kind.</summary>
        public string DisplayText {
            get {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                // DevExpress paints skin glyphs for the predefined kinds, but this stub puts a
                // text sign on a plain button instead.
                switch (Kind) {
                    case ButtonPredefines.Combo: case ButtonPredefines.Down: case ButtonPredefines.DropDown: return "▼";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear: return "×";
                    case ButtonPredefines.Search: return "?";
                    case ButtonPredefines.OK: return "OK";
                    default: return "…";
                }
            }
        }
    }

    public class EditorButtonCollection : ObservableCollection<EditorButton> {
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
        protected override void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            for (int i = 0; i < Count; i++) this[i].Index = i;
            base.OnCollectionChanged(e);
        }
    }

    public class ButtonPressedEventArgs : EventArgs {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>An item of a CheckedListBoxControl: value, shown text, check state and a tag.</summary>
    public class CheckedListBoxItem {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description) { CheckState = checkState; }
        public CheckedListBoxItem(object value, string description, object tag) : this(value, description) { Tag = tag; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public object Tag { get; set; }
        public override string ToString() => string.IsNullOrEmpty(Description) ? Convert.ToString(Value) : Description;
    }

    /// <summary>A column shown in a lookup's drop-down.</summary>
    public class LookUpColumnInfo {
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        /// <summary>
        /// allowSort is dropped in this stub, unlike DevExpress, which keeps it as the column's
        /// AllowSort setting.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible,
            HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort) : this(fieldName, caption) {
            Width = width; FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment; SortOrder = sortOrder;
        }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 20;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public bool Visible { get; set; } = true;
        public HorzAlignment Alignment { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
    }
    public class LookUpColumnInfoCollection : List<LookUpColumnInfo> {
        public void AddRange(LookUpColumnInfo[] columns) => base.AddRange(columns);
    }

    public class RadioGroupItem {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }
    public class RadioGroupItemCollection : ObservableCollection<RadioGroupItem> {
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) Add(i); }
    }

    /// <summary>Shows its images one at a time, moving on by itself every AutoSlideInterval ms.</summary>
    public class ImageSlider : PictureBox, ISupportInitialize {
        readonly Timer timer = new Timer();
        int current = -1;
        public ImageSlider() {
            SizeMode = PictureBoxSizeMode.Zoom;
            Images.CollectionChanged += (s, e) => { if (current < 0 && Images.Count > 0) Show(0); };
            timer.Tick += (s, e) => Step(AutoSlide == AutoSlide.Backward ? -1 : 1);
        }
        public ObservableCollection<Image> Images { get; } = new ObservableCollection<Image>();
        /// <summary>
        /// AnimationTime is stored but unused here: Show swaps the image at once, whereas the
        /// DevExpress slider animates the change from one image to the next.
        /// </summary>
        public int AnimationTime { get; set; }
        public bool AllowLooping { get; set; }
        public AutoSlide AutoSlide { get; set; }
        public int AutoSlideInterval { get => timer.Interval; set => timer.Interval = Math.Max(1, value); }
        /// <summary>
        /// No scroll buttons are drawn in this stub, whatever this holds, while DevExpress shows
        /// arrow buttons for moving between the images.
        /// </summary>
        public DefaultBoolean ScrollButtonVisibility { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public new BorderStyles BorderStyle { get; set; }
        public Image CurrentImage => Image;
        public void SlideNext() => Step(1);
        public void SlidePrev() => Step(-1);
        void Step(int delta) {
            if (Images.Count == 0) return;
            int next = current + delta;
            if (next >= Images.Count || next < 0) { if (!AllowLooping) return; next = (next + Images.Count) % Images.Count; }
            Show(next);
        }
        void Show(int index) { current = index; Image = Images[index]; }
        public void BeginInit() { }
        public void EndInit() { Appearance.ApplyTo(this); timer.Enabled = AutoSlide != AutoSlide.None; }
        protected override void Dispose(bool disposing) { if (disposing) timer.Dispose(); base.Dispose(disposing); }
    }
}
