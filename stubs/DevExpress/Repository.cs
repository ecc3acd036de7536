// Stand-in for the DevExpress editor settings objects ("repository items", the Properties of each
// editor and the column editors of grids) and the numeric mask, written on plain WinForms because
// the real library can't be had here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Data.Mask {
    /// <summary>Marks a numeric mask (given by type in MaskSettings).</summary>
    public class NumericMaskManager {
        public enum ValueAfterDelete { Null, ZeroThenNull, Zero }
    }
}

namespace DevExpress.XtraEditors.Mask {
    /// <summary>Mask settings stored by name ("MaskManagerType", "mask", ...).</summary>
    public class MaskSettings {
        readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public event EventHandler Changed;
        public void Set(string name, object value) { values[name] = value; Changed?.Invoke(this, EventArgs.Empty); }
        public object Get(string name) => values.TryGetValue(name, out var v) ? v : null;
        public Type MaskManagerType => Get("MaskManagerType") as Type;
        public string MaskExpression => Get("mask") as string;
        public bool IsNumeric => MaskManagerType == typeof(DevExpress.Data.Mask.NumericMaskManager);
    }
}

namespace DevExpress.XtraEditors.Repository {
    using DevExpress.XtraEditors.Mask;

    /// <summary>Settings of an editor. An editor owns one as its Properties; a grid column uses one
    /// as its ColumnEdit. Changes are reported through PropertiesChanged.</summary>
    public class RepositoryItem : Component, ISupportInitialize {
        bool readOnly; BorderStyles borderStyle;
        public RepositoryItem() { Appearance.Changed += (s, e) => OnPropertiesChanged(); }
        internal event EventHandler PropertiesChanged;
        protected internal void OnPropertiesChanged() => PropertiesChanged?.Invoke(this, EventArgs.Empty);
        /// <summary>The editor these settings belong to (null for a grid's column editor).</summary>
        public BaseEdit OwnerEdit { get; internal set; }
        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        public BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; OnPropertiesChanged(); } }
        public bool AllowMouseWheel { get; set; } = true;
        public string NullText { get; set; } = "";
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        /// <summary>Text shown for a value.</summary>
        public virtual string GetDisplayText(object editValue) {
            if (editValue == null || editValue is DBNull) return NullText ?? "";
            return DisplayFormat.GetDisplayText(editValue);
        }
        public void BeginInit() { }
        public void EndInit() => OnPropertiesChanged();
    }

    public class RepositoryItemTextEdit : RepositoryItem {
        int maxLength; string nullValuePrompt;
        public RepositoryItemTextEdit() { MaskSettings.Changed += (s, e) => OnPropertiesChanged(); }
        public MaskSettings MaskSettings { get; } = new MaskSettings();
        public bool UseMaskAsDisplayFormat { get; set; }
        public int MaxLength { get => maxLength; set { maxLength = value; OnPropertiesChanged(); } }
        public string NullValuePrompt { get => nullValuePrompt; set { nullValuePrompt = value; OnPropertiesChanged(); } }
        public DefaultBoolean AllowNullInput { get; set; }
        /// <summary>A numeric mask ("n", "d", "n2", ...) formats numbers; other values show as text.</summary>
        public override string GetDisplayText(object editValue) {
            var mask = MaskSettings.MaskExpression;
            if (MaskSettings.IsNumeric && !string.IsNullOrEmpty(mask) && editValue != null && !(editValue is string)
                && decimal.TryParse(Convert.ToString(editValue, CultureInfo.CurrentCulture), out var d))
                return d.ToString(mask.Length == 1 && char.ToLowerInvariant(mask[0]) == 'd' ? "0" : mask);
            return base.GetDisplayText(editValue);
        }
        /// <summary>Turns typed text into the edit value (a number under a numeric mask).</summary>
        public virtual object ParseEditValue(string text) {
            if (!MaskSettings.IsNumeric) return text;
            if (string.IsNullOrWhiteSpace(text)) return null;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var d) ? (object)d : null;
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { Buttons.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public BorderStyles ButtonsStyle { get; set; }
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnPropertiesChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        /// <summary>Raises ButtonClick, e.g. when a grid cell's button is pressed.</summary>
        public void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);
    }

    /// <summary>Items of a combo box.</summary>
    public class ComboBoxItemCollection : List<object> { }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
    }

    /// <summary>Common part of the lookups: rows from DataSource, shown by DisplayMember, valued by
    /// ValueMember.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemButtonEdit {
        object dataSource;
        public object DataSource { get => dataSource; set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public bool PopupSizeable { get; set; } = true;
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public IEnumerable<object> GetRows() {
            object src = dataSource is IListSource ls ? ls.GetList() : dataSource;
            if (src is IEnumerable e) foreach (var row in e) yield return row;
        }
        public object GetRowValue(object row, string member) {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            var p = TypeDescriptor.GetProperties(row)[member];
            return p != null ? p.GetValue(row) : row;
        }
        public object GetRowByValue(object value) {
            foreach (var row in GetRows())
                if (Equals(Convert.ToString(GetRowValue(row, ValueMember)), Convert.ToString(value))) return row;
            return null;
        }
        public override string GetDisplayText(object editValue) {
            var row = GetRowByValue(editValue);
            return row != null ? Convert.ToString(GetRowValue(row, DisplayMember)) : (editValue == null || "".Equals(editValue) ? NullText ?? "" : Convert.ToString(editValue));
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase {
        /// <summary>The grid view of the drop-down (its columns are not used by this stand-in).</summary>
        public object PopupView { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem {
        string caption;
        public string Caption { get => caption; set { caption = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemPictureEdit : RepositoryItem {
        public PictureSizeMode SizeMode { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem {
        public RepositoryItemRadioGroup() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }

    public class RepositoryItemProgressBar : RepositoryItem {
        int maximum = 100;
        public int Minimum { get; set; }
        public int Maximum { get => maximum; set { maximum = value; OnPropertiesChanged(); } }
        public bool ShowTitle { get; set; }
    }
}
