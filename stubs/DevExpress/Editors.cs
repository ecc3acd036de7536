// Stand-in for the DevExpress editors and forms (XtraForm, message/input boxes, TextEdit and its
// descendants, CheckEdit, PictureEdit, RadioGroup, ProgressBarControl), written on plain WinForms
// because the real library can't be had here. Each editor hosts a WinForms control and keeps its
// settings in a Properties object.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
    public enum FormBorderEffect { Default, None, Shadow, Glow }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    /// <summary>Something that gives editors a common style (a LayoutControl).</summary>
    public interface IStyleController { }

    public class FormIconOptions {
        readonly Form form;
        Image image;
        internal FormIconOptions(Form form) { this.form = form; }
        public Image Image {
            get => image;
            set { image = value; if (value is Bitmap b) form.Icon = Icon.FromHandle(b.GetHicon()); }
        }
        /// <summary>
        /// Unlike Image, a vector icon set here never reaches the form, while DevExpress renders it
        /// as the window icon.
        /// </summary>
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Icon Icon { get => form.Icon; set => form.Icon = value; }
        public bool ShowIcon { get => form.ShowIcon; set => form.ShowIcon = value; }
    }

    public class XtraForm : Form {
        public XtraForm() { IconOptions = new FormIconOptions(this); }
        public FormIconOptions IconOptions { get; }
        /// <summary>
        /// FormBorderEffect and EnableAcrylicAccent are only stored in this stub; DevExpress uses
        /// them to draw the form's shadow or glow and its acrylic background.
        /// </summary>
        public FormBorderEffect FormBorderEffect { get; set; }
        public bool EnableAcrylicAccent { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        /// <summary>mono maximizes a window only under a window manager that supports it: a maximized form fills the screen's working area.</summary>
        protected override void OnLoad(EventArgs e) {
            if (WindowState == FormWindowState.Maximized) Bounds = Screen.FromControl(this).WorkingArea;
            base.OnLoad(e);
        }
    }

    public class XtraUserControl : UserControl { }

    public static class XtraMessageBox {
        /// <summary>
        /// Each overload forwards to the plain WinForms MessageBox, unlike DevExpress, which shows
        /// its own skinned message form.
        /// </summary>
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
    }

    public static class XtraInputBox {
        /// <summary>Asks for a line of text; returns it, or null when cancelled.</summary>
        public static string Show(string prompt, string title, string defaultResponse) {
            using (var f = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen,
                MinimizeBox = false, MaximizeBox = false, ClientSize = new Size(360, 110) }) {
                var label = new Label { Text = prompt, Bounds = new Rectangle(10, 10, 340, 20) };
                var box = new TextBox { Text = defaultResponse ?? "", Bounds = new Rectangle(10, 35, 340, 24) };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(190, 72, 75, 28) };
                var cancel = new Button { Text = "İptal", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(275, 72, 75, 28) };
                f.Controls.AddRange(new Control[] { label, box, ok, cancel });
                f.AcceptButton = ok; f.CancelButton = cancel;
                return f.ShowDialog() == DialogResult.OK ? box.Text : null;
            }
        }
    }

    /// <summary>Base of the editors: an edit value and a Properties object.</summary>
    public class BaseEdit : Control {
        object editValue;
        RepositoryItem properties;
        public BaseEdit() { SetStyle(ControlStyles.Selectable, false); }
        protected virtual RepositoryItem CreateProperties() => new RepositoryItem();
        public RepositoryItem Properties {
            get {
                if (properties == null) {
                    properties = CreateProperties();
                    properties.OwnerEdit = this;
                    properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
                }
                return properties;
            }
        }
        public IStyleController StyleController { get; set; }
        public event EventHandler EditValueChanged;
        [Bindable(true)]
        public virtual object EditValue {
            get => editValue;
            set { if (Equals(editValue, value)) return; editValue = value; OnEditValueSet(); OnEditValueChanged(); }
        }
        /// <summary>Sets the value as the user's typing does: without writing it back to the text.</summary>
        protected void SetEditValueFromUser(object value) {
            if (Equals(editValue, value)) return;
            editValue = value; OnEditValueChanged();
        }
        protected virtual void OnEditValueSet() { }
        protected virtual void OnEditValueChanged() => EditValueChanged?.Invoke(this, EventArgs.Empty);
        /// <summary>Applies Properties to the hosted controls.</summary>
        protected virtual void OnPropertiesChanged() => Properties.Appearance.ApplyTo(this);
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); OnPropertiesChanged(); }
    }

    /// <summary>A TextBox-hosting editor.</summary>
    public class TextEdit : BaseEdit {
        protected readonly TextBox Box = new TextBox { Dock = DockStyle.Fill, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        bool syncing;
        public TextEdit() {
            Controls.Add(Box);
            Box.TextChanged += (s, e) => {
                if (!syncing) SetEditValueFromUser(Properties.ParseEditValue(Box.Text));
                OnTextChanged(e);
            };
            Box.KeyDown += (s, e) => OnKeyDown(e);
            Box.KeyUp += (s, e) => OnKeyUp(e);
            Box.KeyPress += (s, e) => { FilterKey(e); if (!e.Handled) OnKeyPress(e); };
            Box.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
            Box.Click += (s, e) => OnClick(e);
            Box.Enter += (s, e) => OnEnter(e);
            Box.Leave += (s, e) => { OnLeave(e); ShowDisplayText(); };
            Size = new Size(100, Box.PreferredHeight);
        }
        protected override RepositoryItem CreateProperties() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        public override string Text { get => Box.Text; set { syncing = true; Box.Text = value ?? ""; syncing = false; SetEditValueFromUser(Properties.ParseEditValue(Box.Text)); } }
        public override object EditValue { get => base.EditValue; set => base.EditValue = value; }
        protected override void OnEditValueSet() => ShowDisplayText();
        protected void ShowDisplayText() {
            syncing = true;
            Box.Text = Properties.UseMaskAsDisplayFormat || !(EditValue is string) ? Properties.GetDisplayText(EditValue) : (string)EditValue;
            syncing = false;
        }
        /// <summary>
        /// A numeric mask only filters the typed characters in this stub, and any other mask lets
        /// every key through, whereas DevExpress masks also format and check the whole text.
        /// </summary>
        void FilterKey(KeyPressEventArgs e) {
            if (!Properties.MaskSettings.IsNumeric || char.IsControl(e.KeyChar)) return;
            var nf = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            bool integer = (Properties.MaskSettings.MaskExpression ?? "").StartsWith("d", StringComparison.OrdinalIgnoreCase);
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == nf.NegativeSign[0] || (!integer && e.KeyChar == nf.NumberDecimalSeparator[0]));
        }
        public void SelectAll() => Box.SelectAll();
        public void Select(int start, int length) => Box.Select(start, length);
        public int SelectionStart { get => Box.SelectionStart; set => Box.SelectionStart = value; }
        public new bool Focus() => Box.Focus();
        protected override void OnPropertiesChanged() {
            var p = Properties;
            Box.ReadOnly = p.ReadOnly;
            Box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            Box.BorderStyle = p.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            p.Appearance.ApplyTo(Box);
            if (p.Appearance.Options.UseTextOptions)
                Box.TextAlign = p.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center
                    : p.Appearance.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            if (p.AutoHeight && !Box.Multiline && Dock == DockStyle.None) Height = Box.PreferredHeight;
        }
    }

    public class MemoEdit : TextEdit {
        public MemoEdit() { Box.Multiline = true; Box.ScrollBars = ScrollBars.Vertical; Box.AcceptsReturn = true; Size = new Size(100, 96); }
        protected override RepositoryItem CreateProperties() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
    }

    /// <summary>A text editor with buttons on its right; pressing one raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit {
        readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
        public ButtonEdit() { Controls.Add(buttonPanel); buttonPanel.SendToBack(); Box.BringToFront(); }
        protected override RepositoryItem CreateProperties() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick;
        protected override void OnPropertiesChanged() {
            base.OnPropertiesChanged();
            var style = Properties.TextEditStyle;
            Box.Visible = style != TextEditStyles.HideTextEditor;
            if (style == TextEditStyles.DisableTextEditor) Box.ReadOnly = true;
            buttonPanel.Dock = Box.Visible ? DockStyle.Right : DockStyle.Fill;
            buttonPanel.Controls.Clear();
            foreach (var b in Properties.Buttons.Where(x => x.Visible)) {
                var eb = b;
                var btn = new Button { Text = eb.DisplayText, Enabled = eb.Enabled, Image = eb.ImageOptions.Image, Margin = Padding.Empty, Tag = eb,
                    Height = Math.Max(Height, 20), Width = eb.Width > 0 ? eb.Width : Math.Max(24, TextRenderer.MeasureText(eb.DisplayText, Font).Width + 12) };
                btn.Click += (s, e) => PerformClick(eb);
                buttonPanel.Controls.Add(btn);
            }
        }
        /// <summary>The buttons keep the editor's height (a caption needs some 22 pixels to show).</summary>
        protected override void OnSizeChanged(EventArgs e) {
            base.OnSizeChanged(e);
            foreach (Control b in buttonPanel.Controls) b.Height = Math.Max(Height, 20);
        }
        /// <summary>Acts as if the user pressed the button.</summary>
        public virtual void PerformClick(EditorButton button) {
            var args = new ButtonPressedEventArgs(button);
            Properties.RaiseButtonClick(this, args);
            ButtonClick?.Invoke(this, args);
        }
        protected Control ButtonOf(EditorButton b) => buttonPanel.Controls.Cast<Control>().FirstOrDefault(c => c.Tag == b) ?? this;
        /// <summary>Shows a drop-down menu of choices under the editor; picking one calls choose.</summary>
        protected void ShowDropDown(System.Collections.Generic.IEnumerable<(string text, object value)> items, Action<object> choose, AppearanceObject appearance) {
            // A ContextMenuStrip stands in for the drop-down here, while DevExpress opens its own
            // popup window below the editor.
            var menu = new ContextMenuStrip();
            if (appearance?.Font != null) menu.Font = appearance.Font;
            foreach (var it in items) { var v = it.value; menu.Items.Add(it.text, null, (s, e) => choose(v)); }
            if (menu.Items.Count > 0) menu.Show(this, new Point(0, Height));
        }
    }

    public class ComboBoxEdit : ButtonEdit {
        protected override RepositoryItem CreateProperties() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        public object SelectedItem { get => EditValue; set => EditValue = value; }
        public int SelectedIndex { get => Properties.Items.IndexOf(EditValue); set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        /// <summary>With the text editor disabled, a click in the box drops the list.</summary>
        public ComboBoxEdit() { Box.Click += (s, e) => { if (Properties.TextEditStyle == TextEditStyles.DisableTextEditor) OpenList(); }; }
        void OpenList() => ShowDropDown(Properties.Items.Select(i => (Convert.ToString(i), i)), v => EditValue = v, Properties.AppearanceDropDown);
        public override void PerformClick(EditorButton button) {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) OpenList();
            base.PerformClick(button);
        }
    }

    /// <summary>Chooses a row of Properties.DataSource: shows its DisplayMember, keeps its ValueMember.</summary>
    public class LookUpEditBase : ButtonEdit {
        protected override RepositoryItem CreateProperties() => new RepositoryItemLookUpEditBase();
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;
        public LookUpEditBase() { Box.ReadOnly = true; Box.Click += (s, e) => OpenList(); }
        protected override void OnPropertiesChanged() { base.OnPropertiesChanged(); Box.ReadOnly = true; ShowDisplayText(); }
        public object GetSelectedDataRow() => Properties.GetRowByValue(EditValue);
        /// <summary>
        /// Each row appears as one menu entry holding its DisplayMember text, while the DevExpress
        /// lookup popup lists the rows in a grid of columns.
        /// </summary>
        void OpenList() => ShowDropDown(Properties.GetRows().Select(r => (Convert.ToString(Properties.GetRowValue(r, Properties.DisplayMember)), Properties.GetRowValue(r, Properties.ValueMember))),
            v => EditValue = v, Properties.AppearanceDropDown);
        public override void PerformClick(EditorButton button) {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown || button.Kind == ButtonPredefines.Down) OpenList();
            base.PerformClick(button);
        }
    }

    public class LookUpEdit : LookUpEditBase {
        protected override RepositoryItem CreateProperties() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
    }

    /// <summary>
    /// This stub gives the same one-column menu as LookUpEditBase, while the DevExpress
    /// GridLookUpEdit drops down a full grid view.
    /// </summary>
    public class GridLookUpEdit : LookUpEditBase {
        protected override RepositoryItem CreateProperties() => new RepositoryItemGridLookUpEdit();
        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;
    }

    public class CheckEdit : BaseEdit {
        readonly CheckBox box = new CheckBox { Dock = DockStyle.Fill };
        public CheckEdit() {
            Controls.Add(box);
            box.CheckedChanged += (s, e) => { SetEditValueFromUser(box.Checked); CheckedChanged?.Invoke(this, e); };
            box.Click += (s, e) => OnClick(e);
            Size = new Size(75, 20);
            base.EditValue = false;
        }
        protected override RepositoryItem CreateProperties() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        public bool Checked { get => box.Checked; set => box.Checked = value; }
        public CheckState CheckState { get => box.CheckState; set => box.CheckState = value; }
        public event EventHandler CheckedChanged;
        protected override void OnEditValueSet() => box.Checked = EditValue is bool b ? b : Convert.ToBoolean(EditValue ?? false);
        public override string Text { get => box.Text; set => box.Text = value; }
        protected override void OnPropertiesChanged() {
            box.Text = Properties.Caption ?? "";
            box.AutoCheck = !Properties.ReadOnly;
            Properties.Appearance.ApplyTo(box);
        }
    }

    public class PictureEdit : BaseEdit {
        readonly PictureBox box = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        public PictureEdit() { Controls.Add(box); box.Click += (s, e) => OnClick(e); }
        protected override RepositoryItem CreateProperties() => new RepositoryItemPictureEdit();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        public Image Image { get => box.Image; set { box.Image = value; SetEditValueFromUser(value); } }
        DevExpress.Utils.Svg.SvgImage svgImage;
        /// <summary>The vector image is not drawn here; setting one takes the place of the shown raster image.</summary>
        public DevExpress.Utils.Svg.SvgImage SvgImage { get => svgImage; set { svgImage = value; box.Image = value == null ? EditValue as Image : null; } }
        protected override void OnEditValueSet() => box.Image = EditValue as Image;
        protected override void OnPropertiesChanged() {
            var m = Properties.SizeMode;
            // Squeeze, StretchHorizontal and StretchVertical all fall back to Zoom in this stub.
            // In DevExpress, Squeeze shrinks large images without enlarging small ones, and the
            // other two stretch along one axis only.
            box.SizeMode = m == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : m == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Zoom;
            Properties.Appearance.ApplyTo(box);
        }
    }

    /// <summary>Radio buttons made from Properties.Items; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : BaseEdit {
        readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
        public RadioGroup() { Controls.Add(panel); }
        protected override RepositoryItem CreateProperties() => new RepositoryItemRadioGroup();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        public int SelectedIndex {
            get { var i = Properties.Items.Select(x => x.Value).ToList().IndexOf(EditValue); return i; }
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }
        public event EventHandler SelectedIndexChanged;
        protected override void OnEditValueChanged() {
            foreach (RadioButton r in panel.Controls) r.Checked = Equals(((RadioGroupItem)r.Tag).Value, EditValue);
            base.OnEditValueChanged();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }
        protected override void OnPropertiesChanged() {
            panel.Controls.Clear();
            foreach (var item in Properties.Items) {
                var it = item;
                var r = new RadioButton { Text = it.Description, Tag = it, AutoSize = true, Checked = Equals(it.Value, EditValue), Enabled = !Properties.ReadOnly };
                r.CheckedChanged += (s, e) => { if (r.Checked) EditValue = it.Value; };
                Properties.Appearance.ApplyTo(r);
                panel.Controls.Add(r);
            }
        }
    }

    public class ProgressBarControl : BaseEdit {
        readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Fill };
        public ProgressBarControl() { Controls.Add(bar); base.EditValue = 0; }
        protected override RepositoryItem CreateProperties() => new RepositoryItemProgressBar();
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
        public int Position { get => bar.Value; set => EditValue = value; }
        protected override void OnEditValueSet() {
            if (IsHandleCreated && InvokeRequired) { Invoke((MethodInvoker)OnEditValueSet); return; }
            int v = Convert.ToInt32(EditValue ?? 0);
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, v));
            bar.Refresh();
        }
        protected override void OnPropertiesChanged() { bar.Minimum = Properties.Minimum; bar.Maximum = Properties.Maximum; }
    }
}
