// Stand-in for DevExpress.XtraSplashScreen and DevExpress.XtraWaitForm, written on plain WinForms
// because the real library can't be had here. Wait/splash windows are small top-most forms shown
// on the calling thread and painted at once (the program shows them around blocking work); an
// overlay is a grey form laid over a control.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraWaitForm {
    /// <summary>Base of a wait form: a caption and a description.</summary>
    public class WaitForm : XtraForm {
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 30, Font = new Font(SystemFonts.DefaultFont.FontFamily, 11F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
        readonly Label description = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.TopLeft };
        public WaitForm() {
            FormBorderStyle = FormBorderStyle.FixedSingle; ControlBox = false; ShowInTaskbar = false; TopMost = true;
            StartPosition = FormStartPosition.CenterScreen; ClientSize = new Size(300, 80); Padding = new Padding(12, 8, 12, 8);
            Controls.Add(description); Controls.Add(caption);
        }
        public virtual void SetCaption(string text) { caption.Text = text; Refresh(); }
        public virtual void SetDescription(string text) { description.Text = text; Refresh(); }
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }
}

namespace DevExpress.XtraSplashScreen {
    using DevExpress.XtraWaitForm;

    public interface IOverlaySplashScreenHandle {
        void Close();
    }

    public enum FluentLoadingIndicatorType { Default, Dots, Ring, Line, Bar }
    public enum FluentSplashScreenCommand { UpdateOptions, SubscribeToCustomDrawEvent }

    public class FluentSplashScreenOptions {
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public string LeftFooter { get; set; }
        public string RightFooter { get; set; }
        public int Opacity { get; set; } = 100;
        public Color OpacityColor { get; set; }
        public FluentLoadingIndicatorType LoadingIndicatorType { get; set; }
    }

    /// <summary>Base of a splash screen form.</summary>
    public class SplashScreen : XtraForm {
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }

    /// <summary>Shows and closes the wait/splash form (one at a time) and overlays.</summary>
    public class SplashScreenManager {
        /// <summary>A grey layer laid inside the form over the control, so the keyboard stays where it was.</summary>
        class Overlay : Label, IOverlaySplashScreenHandle {
            public Overlay() {
                Text = "…"; TextAlign = ContentAlignment.MiddleCenter; BackColor = Color.Gray; ForeColor = Color.White;
                Font = new Font(SystemFonts.DefaultFont.FontFamily, 24F);
            }
            void IOverlaySplashScreenHandle.Close() { if (InvokeRequired) BeginInvoke(new Action(Dispose)); else Dispose(); }
        }

        readonly Form form;
        SplashScreenManager(Form form) { this.form = form; }

        /// <summary>The manager of the form now shown, or null.</summary>
        public static SplashScreenManager Default { get; private set; }
        public bool IsSplashFormVisible => form.Visible;

        /// <summary>Lays a grey layer over the control (on the control's thread, so a worker may call it).</summary>
        public static IOverlaySplashScreenHandle ShowOverlayForm(Control owner) {
            if (owner.InvokeRequired) return (IOverlaySplashScreenHandle)owner.Invoke(new Func<IOverlaySplashScreenHandle>(() => ShowOverlayForm(owner)));
            var top = owner.FindForm() ?? owner;
            // The overlay is an opaque grey label showing a text mark, unlike DevExpress's
            // translucent overlay with a loading indicator.
            var overlay = new Overlay { Bounds = top.RectangleToClient(owner.RectangleToScreen(owner.ClientRectangle)) };
            top.Controls.Add(overlay);
            overlay.BringToFront();
            overlay.Refresh();
            return overlay;
        }
        public static void CloseOverlayForm(IOverlaySplashScreenHandle handle) => handle?.Close();

        static void Show(Form f, Form parent) {
            CloseForm(false);
            Default = new SplashScreenManager(f);
            f.TopMost = true;
            if (parent != null && parent.Visible) { f.StartPosition = FormStartPosition.CenterParent; f.Show(parent); } else f.Show();
            f.Refresh();
        }
        public static void ShowForm(Type formType) => ShowForm(null, formType, false, false, false);
        /// <summary>
        /// The fade flags and throwExceptionIfAlreadyOpened are ignored. An open form is closed and
        /// replaced, whereas DevExpress throws when that flag is set.
        /// </summary>
        public static void ShowForm(Form parentForm, Type formType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened) =>
            Show((Form)Activator.CreateInstance(formType), parentForm);
        public static void CloseForm() => CloseForm(false);
        /// <summary>
        /// throwExceptionIfAlreadyClosed is ignored; with no open form this simply returns.
        /// </summary>
        public static void CloseForm(bool throwExceptionIfAlreadyClosed) {
            var d = Default;
            Default = null;
            if (d == null || d.form.IsDisposed) return;
            if (d.form.InvokeRequired) d.form.BeginInvoke(new Action(d.form.Close)); else d.form.Close();
        }

        public static void ShowDefaultWaitForm() => ShowDefaultWaitForm("Lütfen bekleyiniz", "Yükleniyor...");
        public static void ShowDefaultWaitForm(string caption, string description) {
            var f = new WaitForm();
            f.SetCaption(caption); f.SetDescription(description);
            Show(f, Form.ActiveForm);
        }
        public static void CloseDefaultWaitForm() => CloseForm(false);

        /// <summary>
        /// A plain wait form stands in here, and only Title and Subtitle show, as its caption and
        /// description. The logo, footers, opacity, indicator type and custom draw handler are
        /// dropped.
        /// </summary>
        public static void ShowFluentSplashScreen(FluentSplashScreenOptions options, object customDrawHandler, Form parentForm,
            bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened) {
            var f = new WaitForm();
            Show(f, parentForm);
            Default.SendCommand(FluentSplashScreenCommand.UpdateOptions, options);
        }
        public static void ShowFluentSplashScreen(string title, string subtitle, string rightFooter, string leftFooter, int opacity, Color opacityColor,
            FluentLoadingIndicatorType loadingIndicatorType, Image appLogo, object appLogoOptions, Form parentForm,
            bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened) =>
            ShowFluentSplashScreen(new FluentSplashScreenOptions { Title = title, Subtitle = subtitle, RightFooter = rightFooter, LeftFooter = leftFooter,
                Opacity = opacity, OpacityColor = opacityColor, LoadingIndicatorType = loadingIndicatorType }, null, parentForm, useFadeIn, useFadeOut, throwExceptionIfAlreadyOpened);

        /// <summary>Passes a command to the shown form (UpdateOptions takes new FluentSplashScreenOptions).</summary>
        public void SendCommand(Enum cmd, object arg) {
            if (form is WaitForm w) {
                if (arg is FluentSplashScreenOptions o) { w.SetCaption(o.Title); w.SetDescription(o.Subtitle); }
                w.ProcessCommand(cmd, arg);
            } else if (form is SplashScreen s) s.ProcessCommand(cmd, arg);
        }
        public void SetWaitFormCaption(string caption) => (form as WaitForm)?.SetCaption(caption);
        public void SetWaitFormDescription(string description) => (form as WaitForm)?.SetDescription(description);
    }
}
