// Stand-in for DevExpress.XtraWizard and DevExpress.XtraTab, written on plain WinForms because the
// real library can't be had here. The wizard shows one page at a time with Back/Next/Finish/Cancel
// buttons and raises their events; the tab control is a TabControl.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraWizard {
    public enum WizardStyle { Wizard97, WizardAero }
    public enum NavigationMode { Sequential, Stacked }
    public enum Direction { Forward, Backward }

    public class BaseWizardPage : Panel {
        public BaseWizardPage() { Dock = DockStyle.Fill; Visible = false; }
        public bool AllowNext { get; set; } = true;
        public bool AllowBack { get; set; } = true;
    }
    public class WizardPage : BaseWizardPage { }
    public class WelcomeWizardPage : BaseWizardPage {
        public string IntroductionText { get; set; }
        public string ProceedText { get; set; }
    }

    public class WizardCommandButtonClickEventArgs : EventArgs {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page) { Page = page; }
        public BaseWizardPage Page { get; }
        public bool Handled { get; set; }
    }
    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

    public class WizardPageChangingEventArgs : CancelEventArgs {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; set; }
        public Direction Direction { get; }
    }
    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

    public class WizardPageChangedEventArgs : EventArgs {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; }
        public Direction Direction { get; }
    }
    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

    public class WizardPageCollection : Collection<BaseWizardPage> {
        readonly WizardControl owner;
        internal WizardPageCollection(WizardControl owner) { this.owner = owner; }
        public void AddRange(BaseWizardPage[] pages) { foreach (var p in pages) Add(p); }
        protected override void InsertItem(int index, BaseWizardPage item) {
            if (Contains(item)) return;
            base.InsertItem(index, item);
            if (item.Parent != owner) owner.Controls.Add(item);
            owner.ShowPage();
        }
    }

    public class WizardAppearanceCollection {
        public AppearanceObject AeroWizardTitle { get; } = new AppearanceObject();
        public AppearanceObject Page { get; } = new AppearanceObject();
        public AppearanceObject ExteriorPage { get; } = new AppearanceObject();
    }

    public class WizardImageOptions {
        public Image Image { get; set; }
        public ImageLayout Layout { get; set; }
    }

    public class WizardControl : Control, ISupportInitialize {
        readonly Label title = new Label { Dock = DockStyle.Top, Height = 56, Padding = new Padding(12, 6, 12, 6), TextAlign = ContentAlignment.MiddleLeft };
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 44, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
        readonly Button back = new Button(), next = new Button(), cancel = new Button();
        BaseWizardPage selected;
        public WizardControl() {
            Pages = new WizardPageCollection(this);
            foreach (var b in new[] { cancel, next, back }) { b.AutoSize = true; b.MinimumSize = new Size(90, 30); buttons.Controls.Add(b); }
            Controls.Add(title); Controls.Add(buttons);
            back.Click += (s, e) => Move(-1);
            next.Click += (s, e) => { if (IsLast) Finish(); else Move(1); };
            cancel.Click += (s, e) => { var a = new CancelEventArgs(); CancelClick?.Invoke(this, a); };
            Appearance.AeroWizardTitle.Changed += (s, e) => Appearance.AeroWizardTitle.ApplyTo(title);
            UpdateButtons();
        }
        public WizardPageCollection Pages { get; }
        public WizardAppearanceCollection Appearance { get; } = new WizardAppearanceCollection();
        public WizardImageOptions ImageOptions { get; } = new WizardImageOptions();
        public WizardStyle WizardStyle { get; set; }
        public NavigationMode NavigationMode { get; set; }
        string previousText = "< Back", nextText = "Next >", finishText = "Finish", cancelText = "Cancel";
        public string PreviousText { get => previousText; set { previousText = value; UpdateButtons(); } }
        public string NextText { get => nextText; set { nextText = value; UpdateButtons(); } }
        public string FinishText { get => finishText; set { finishText = value; UpdateButtons(); } }
        public string CancelText { get => cancelText; set { cancelText = value; UpdateButtons(); } }
        public string HelpText { get; set; }
        public event WizardCommandButtonClickEventHandler NextClick;
        public event WizardCommandButtonClickEventHandler PrevClick;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;
        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event WizardPageChangedEventHandler SelectedPageChanged;

        public BaseWizardPage SelectedPage { get => selected; set => Select(value, Direction.Forward); }
        public int SelectedPageIndex { get => Pages.IndexOf(selected); set => SelectedPage = Pages[value]; }
        bool IsLast => Pages.Count == 0 || SelectedPageIndex == Pages.Count - 1;

        protected override void OnControlAdded(ControlEventArgs e) {
            base.OnControlAdded(e);
            if (e.Control is BaseWizardPage p) { p.Dock = DockStyle.Fill; p.BringToFront(); if (!Pages.Contains(p)) Pages.Add(p); ShowPage(); }
        }
        internal void ShowPage() {
            if (selected == null && Pages.Count > 0) selected = Pages[0];
            foreach (var p in Pages) p.Visible = p == selected;
            if (selected != null) {
                title.Text = selected is WelcomeWizardPage w && !string.IsNullOrEmpty(w.IntroductionText) ? selected.Text + "\n" + w.IntroductionText : selected.Text;
                selected.BringToFront();
            }
            UpdateButtons();
        }
        void UpdateButtons() {
            back.Text = previousText; cancel.Text = cancelText;
            next.Text = IsLast ? finishText : nextText;
            back.Enabled = SelectedPageIndex > 0 && (selected?.AllowBack ?? true);
            next.Enabled = selected?.AllowNext ?? true;
        }
        void Move(int step) {
            var args = new WizardCommandButtonClickEventArgs(selected);
            if (step > 0) NextClick?.Invoke(this, args); else PrevClick?.Invoke(this, args);
            if (args.Handled) return;
            int i = SelectedPageIndex + step;
            if (i >= 0 && i < Pages.Count) Select(Pages[i], step > 0 ? Direction.Forward : Direction.Backward);
        }
        void Select(BaseWizardPage page, Direction direction) {
            if (page == selected) return;
            var changing = new WizardPageChangingEventArgs(selected, page, direction);
            SelectedPageChanging?.Invoke(this, changing);
            if (changing.Cancel) return;
            var prev = selected;
            selected = changing.Page;
            ShowPage();
            SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prev, selected, direction));
        }
        void Finish() {
            var args = new CancelEventArgs();
            FinishClick?.Invoke(this, args);
        }
        public void BeginInit() { }
        public void EndInit() => ShowPage();
    }
}

namespace DevExpress.XtraTab {
    public class XtraTabPage : TabPage {
        public XtraTabPage() { UseVisualStyleBackColor = true; }
    }

    public class XtraTabControl : TabControl, ISupportInitialize {
        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }
        public int SelectedTabPageIndex { get => SelectedIndex; set => SelectedIndex = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
