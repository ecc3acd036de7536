// Stand-in for DevExpress.XtraGrid.Views.Grid (the grid suite can't be had here): GridView shows the
// ColumnView rows in a virtual-mode DataGridView (shown columns by VisibleIndex, display-formatted text,
// check boxes for bool fields), raises the row events, keeps widths and order from the user, and shows a footer
// line with the column summaries. Grouping is shown as sorting; an in-cell button editor pops its buttons up as
// a menu.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid {
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public class RowClickEventArgs : MouseEventArgs {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowCellClickEventArgs : RowClickEventArgs {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, object cellValue) : base(e, rowHandle) { Column = column; CellValue = cellValue; }
        public GridColumn Column { get; }
        public object CellValue { get; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class RowStyleEventArgs : EventArgs {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowHeightEventArgs : EventArgs {
        public RowHeightEventArgs(int rowHandle, int rowHeight) { RowHandle = rowHandle; RowHeight = rowHeight; }
        public int RowHandle { get; }
        public int RowHeight { get; set; }
    }
    public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);

    public class GridOptionsSelection {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public DefaultBoolean EnableAppearanceHotTrackedRow { get; set; } = DefaultBoolean.Default;
        public bool ResetSelectionClickOutsideCheckboxSelector { get; set; }
    }
    public class GridOptionsView {
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public DefaultBoolean ShowVerticalLines { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean ShowHorizontalLines { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; } = DefaultBoolean.Default;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool AutoCalcPreviewLineCount { get; set; }
    }
    public class GridOptionsNavigation { public bool AutoMoveRowFocus { get; set; } = true; }
    public class GridOptionsScrollAnnotations { public DefaultBoolean ShowFocusedRow { get; set; } = DefaultBoolean.Default; }
    public class GridOptionsClipboard { public DefaultBoolean CopyColumnHeaders { get; set; } = DefaultBoolean.Default; }
    public class GridOptionsDetail { public bool AllowExpandEmptyDetails { get; set; } }
    public class GridOptionsMenu { public bool ShowConditionalFormattingItem { get; set; } }
    public class GridOptionsEditForm { public string FormCaptionFormat { get; set; } }
    public class GridViewAppearances {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class GridView : ColumnView {
        Panel govde;
        DataGridView dgv;
        Label altBilgi;
        readonly HashSet<int> ozelYukseklik = new HashSet<int>();

        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsScrollAnnotations OptionsScrollAnnotations { get; } = new GridOptionsScrollAnnotations();
        public GridOptionsClipboard OptionsClipboard { get; } = new GridOptionsClipboard();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsEditForm OptionsEditForm { get; } = new GridOptionsEditForm();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
        /// <summary>Rows are sorted by the SortInfo columns; group rows are not drawn.</summary>
        public int GroupCount { get; set; }
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;

        public event RowCellClickEventHandler RowCellClick;
        public event RowClickEventHandler RowClick;
        public event RowStyleEventHandler RowStyle;
        public event RowHeightEventHandler CalcRowHeight;

        string sonImza;
        /// <summary>The options that shape the drawing; a change is picked up at the next paint.</summary>
        string Imza() {
            var o = OptionsView;
            return string.Join("|", OptionsSelection.MultiSelect, OptionsSelection.MultiSelectMode, o.ShowIndicator, o.ShowColumnHeaders, o.ShowFooter, o.ShowVerticalLines,
                o.ShowHorizontalLines, o.EnableAppearanceEvenRow, RowHeight, ColumnPanelRowHeight, OptionsBehavior.Editable, Appearance.Row.Font, Appearance.HeaderPanel.Font);
        }

        bool KutuSecimi => OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect;

        #region DataGridView
        internal override Control Govde {
            get {
                if (govde != null) return govde;
                dgv = new Izgara { View = this,
                    Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                    AllowUserToResizeRows = false, AllowUserToOrderColumns = true, BackgroundColor = SystemColors.Window,
                    BorderStyle = System.Windows.Forms.BorderStyle.None, EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
                    ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing, StandardTab = true
                };
                altBilgi = new Label { Dock = DockStyle.Bottom, Height = 24, TextAlign = ContentAlignment.MiddleLeft, Visible = false };
                govde = new Panel();
                govde.Controls.Add(dgv);
                govde.Controls.Add(altBilgi);
                dgv.CellValueNeeded += HucreDegeri;
                dgv.CellValuePushed += (s, e) => {
                    if (dgv.Columns[e.ColumnIndex].Tag is GridColumn c) try { SetRowCellValue(e.RowIndex, c, e.Value); } catch (SystemException) { }
                };
                dgv.CellFormatting += Bicimle;
                dgv.CurrentCellChanged += (s, e) => { if (sessiz == 0) OdakAta(dgv.CurrentCell?.RowIndex ?? -1, false); };
                dgv.CurrentCellDirtyStateChanged += (s, e) => { if (dgv.CurrentCell is DataGridViewCheckBoxCell) dgv.CommitEdit(DataGridViewDataErrorContexts.Commit); };
                dgv.CellMouseClick += (s, e) => Tiklandi(e, 1);
                dgv.CellMouseDoubleClick += (s, e) => Tiklandi(e, 2);
                dgv.Click += (s, e) => OnClick(e);
                dgv.GotFocus += (s, e) => OnGotFocus(e);
                dgv.KeyDown += (s, e) => OnKeyDown(e);
                dgv.DataError += (s, e) => e.ThrowException = false;
                dgv.ColumnWidthChanged += (s, e) => { if (sessiz == 0 && e.Column.Tag is GridColumn c) c.GenislikAta(e.Column.Width); };
                dgv.ColumnDisplayIndexChanged += (s, e) => {
                    if (sessiz > 0) return;
                    int i = 0;
                    foreach (var k in dgv.Columns.Cast<DataGridViewColumn>().OrderBy(k => k.DisplayIndex)) if (k.Tag is GridColumn c) c.SiraAta(i++);
                };
                Ciz();
                return govde;
            }
        }

        /// <summary>The DataGridView, kept from moving the focus by itself when its handle or binding context is made.</summary>
        sealed class Izgara : DataGridView {
            internal GridView View;
            void Sessizce(Action a) { View.sessiz++; try { a(); } finally { View.sessiz--; } View.OdakGoster(); }
            protected override void OnHandleCreated(EventArgs e) => Sessizce(() => base.OnHandleCreated(e));
            protected override void OnBindingContextChanged(EventArgs e) => Sessizce(() => base.OnBindingContextChanged(e));
            protected override void OnPaint(PaintEventArgs e) {
                if (View.sonImza != View.Imza()) BeginInvoke((Action)View.Ciz);
                base.OnPaint(e);
            }
        }

        void HucreDegeri(object s, DataGridViewCellValueEventArgs e) {
            var k = dgv.Columns[e.ColumnIndex];
            var r = GetRow(e.RowIndex);
            if (!(k.Tag is GridColumn c)) e.Value = Secili(e.RowIndex);
            else if (r == null) e.Value = null;
            else if (k is DataGridViewCheckBoxColumn) e.Value = GetRowCellValue(e.RowIndex, c) is bool b && b;
            else if (k is DataGridViewImageColumn) e.Value = c.ColumnEdit is RepositoryItemImageComboBox ic ? ic.GetImage(GetRowCellValue(e.RowIndex, c)) : GetRowCellValue(e.RowIndex, c) as Image;
            else if (k is DataGridViewButtonColumn) e.Value = string.Join(" | ", ((RepositoryItemButtonEdit)c.ColumnEdit).Buttons.Select(b => b.Caption));
            else e.Value = Goruntu(r, c);
        }

        void Bicimle(object s, DataGridViewCellFormattingEventArgs e) {
            if (e.RowIndex < 0) return;
            var st = e.CellStyle;
            if (dgv.Columns[e.ColumnIndex].Tag is GridColumn c) {
                if (c.AppearanceCell.Font != null) st.Font = c.AppearanceCell.Font;
                var hiz = Hiza(c.AppearanceCell.TextOptions.HAlignment);
                if (hiz != DataGridViewContentAlignment.NotSet) st.Alignment = hiz;
            }
            bool oncelik = false;
            if (RowStyle != null) {
                var a = new AppearanceObject();
                var args = new RowStyleEventArgs(e.RowIndex, a);
                RowStyle(this, args);
                if (a.Font != null) st.Font = a.Font;
                if (!a.BackColor.IsEmpty) st.BackColor = a.BackColor;
                if (!a.ForeColor.IsEmpty) st.ForeColor = a.ForeColor;
                oncelik = args.HighPriority;
            }
            if (oncelik || (!OptionsSelection.EnableAppearanceFocusedRow && !dgv.MultiSelect)) {
                st.SelectionBackColor = st.BackColor.A == 0 ? SystemColors.Window : Color.FromArgb(255, st.BackColor);
                st.SelectionForeColor = st.ForeColor;
            }
        }

        static DataGridViewContentAlignment Hiza(HorzAlignment h) =>
            h == HorzAlignment.Near ? DataGridViewContentAlignment.MiddleLeft : h == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
            : h == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.NotSet;

        /// <summary>Clicks: the check box column toggles the row's selection; a button editor pops up its buttons; then RowCellClick and RowClick (and DoubleClick for the second click) fire.</summary>
        void Tiklandi(DataGridViewCellMouseEventArgs e, int kez) {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var me = new MouseEventArgs(e.Button, kez, e.X, e.Y, 0);
            var c = dgv.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null) {
                if (kez == 1) { if (Secili(e.RowIndex)) UnselectRow(e.RowIndex); else SelectRow(e.RowIndex); }
                return;
            }
            if (KutuSecimi && kez == 1 && OptionsSelection.ResetSelectionClickOutsideCheckboxSelector) {
                secili.Clear(); SelectRow(e.RowIndex);
            }
            if (kez == 1 && c.ColumnEdit is RepositoryItemButtonEdit be && be.Buttons.Count > 0) {
                var menu = new ContextMenuStrip();
                foreach (var b in be.Buttons) menu.Items.Add(b.Caption ?? "...", null, (s, a) => be.RaiseButtonClick(be, new ButtonPressedEventArgs(b)));
                menu.Show(dgv, dgv.PointToClient(Cursor.Position));
            }
            // A lookup or combo cell offers its choices in a context menu at the cursor in this
            // stub, unlike DevExpress, which opens the editor's own dropdown inside the cell.
            if (kez == 1 && Listeli(c) && OptionsBehavior.Editable && c.OptionsColumn.AllowEdit) Listele(e.RowIndex, c);
            RowCellClick?.Invoke(this, new RowCellClickEventArgs(me, e.RowIndex, c, GetRowCellValue(e.RowIndex, c)));
            // RowClick fires after RowCellClick whatever a handler sets in Handled, and the click
            // goes on as before. In DevExpress, Handled = true stops the grid's default handling
            // of the click.
            RowClick?.Invoke(this, new RowClickEventArgs(me, e.RowIndex));
            if (kez == 2) OnDoubleClick(me);
        }

        /// <summary>Lookup and combo box editors: the cell shows the value's text and a click offers the choices.</summary>
        static bool Listeli(GridColumn c) => c.ColumnEdit is RepositoryItemLookUpEditBase || c.ColumnEdit is RepositoryItemComboBox && !(c.ColumnEdit is RepositoryItemImageComboBox);

        void Listele(int satir, GridColumn c) {
            var menu = new ContextMenuStrip();
            if (c.ColumnEdit is RepositoryItemLookUpEditBase le) {
                var kolonlar = (le as RepositoryItemLookUpEdit)?.Columns.Where(k => k.Visible).Select(k => k.FieldName).ToList();
                foreach (var r in le.GetRows()) {
                    var metin = kolonlar != null && kolonlar.Count > 0 ? string.Join("  ", kolonlar.Select(k => le.GetRowValue(r, k))) : le.GetDisplayText(le.GetRowValue(r, le.ValueMember));
                    var deger = le.GetRowValue(r, le.ValueMember);
                    menu.Items.Add(metin, null, (s, a) => SetRowCellValue(satir, c, deger));
                }
            }
            else foreach (var i in ((RepositoryItemComboBox)c.ColumnEdit).Items) menu.Items.Add(Convert.ToString(i), null, (s, a) => SetRowCellValue(satir, c, i));
            if (menu.Items.Count > 0) menu.Show(dgv, dgv.PointToClient(Cursor.Position));
        }

        /// <summary>Sets the shown columns (rebuilt only when the shown set or order changed) and the rows.</summary>
        protected override void Ciz() {
            if (init > 0 || dgv == null) return;
            sonImza = Imza();
            sessiz++;
            try {
                var ov = OptionsView;
                dgv.RowHeadersVisible = ov.ShowIndicator;
                dgv.ColumnHeadersVisible = ov.ShowColumnHeaders;
                if (ColumnPanelRowHeight > 0) dgv.ColumnHeadersHeight = ColumnPanelRowHeight;
                if (Appearance.HeaderPanel.Font != null) dgv.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
                if (!Appearance.HeaderPanel.BackColor.IsEmpty) { dgv.EnableHeadersVisualStyles = false; dgv.ColumnHeadersDefaultCellStyle.BackColor = Appearance.HeaderPanel.BackColor; }
                if (Appearance.Row.Font != null) dgv.DefaultCellStyle.Font = Appearance.Row.Font;
                bool dikey = ov.ShowVerticalLines != DefaultBoolean.False, yatay = ov.ShowHorizontalLines != DefaultBoolean.False;
                dgv.CellBorderStyle = dikey && yatay ? DataGridViewCellBorderStyle.Single : dikey ? DataGridViewCellBorderStyle.SingleVertical
                    : yatay ? DataGridViewCellBorderStyle.SingleHorizontal : DataGridViewCellBorderStyle.None;
                // Even rows get one fixed light grey in this stub, unlike DevExpress, where they
                // take the view's EvenRow appearance.
                dgv.AlternatingRowsDefaultCellStyle.BackColor = ov.EnableAppearanceEvenRow ? Color.FromArgb(242, 242, 242) : Color.Empty;
                dgv.MultiSelect = OptionsSelection.MultiSelect && !KutuSecimi;
                dgv.SelectionMode = OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect
                    ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
                if (RowHeight > 0) dgv.RowTemplate.Height = RowHeight;
                else {
                    // As the real grid does: rows grow to the largest cell font (text taller than the row is not drawn).
                    var yazi = Columns.Select(c => c.AppearanceCell.Font).Concat(new[] { Appearance.Row.Font, dgv.Font }).Where(f => f != null).Max(f => f.Height);
                    dgv.RowTemplate.Height = Math.Max(22, yazi + 7);
                }

                var gorunen = Columns.Gorunenler();
                var simdiki = dgv.Columns.Cast<DataGridViewColumn>().Select(k => k.Tag).Where(t => t != null).ToList();
                bool kutu = dgv.ColumnCount > 0 && dgv.Columns[0].Tag == null;
                bool yeniden = kutu != KutuSecimi || !simdiki.SequenceEqual(gorunen)
                    || dgv.Columns.Cast<DataGridViewColumn>().Any(k => k.Tag is GridColumn c && k.GetType() != KolonTuru(c));
                if (yeniden) {
                    dgv.RowCount = 0;
                    dgv.Columns.Clear();
                    if (KutuSecimi) dgv.Columns.Add(new DataGridViewCheckBoxColumn { Width = 30, ReadOnly = true, Frozen = true, Resizable = DataGridViewTriState.False });
                    foreach (var c in gorunen) dgv.Columns.Add(KolonYap(c));
                }
                foreach (DataGridViewColumn k in dgv.Columns) {
                    if (!(k.Tag is GridColumn c)) continue;
                    k.HeaderText = c.GetCaption();
                    k.MinimumWidth = Math.Max(2, c.MinWidth);
                    if (c.Width > 0) k.Width = Math.Max(c.Width, k.MinimumWidth);
                    k.ReadOnly = !OptionsBehavior.Editable || !c.OptionsColumn.AllowEdit || Ozellik(c.FieldName) == null || Ozellik(c.FieldName).IsReadOnly
                        || k is DataGridViewButtonColumn || Listeli(c);
                    if (c.AppearanceHeader.Font != null) k.HeaderCell.Style.Font = c.AppearanceHeader.Font;
                    var hiz = Hiza(c.AppearanceHeader.TextOptions.HAlignment);
                    if (hiz != DataGridViewContentAlignment.NotSet) k.HeaderCell.Style.Alignment = hiz;
                }
                if (dgv.ColumnCount > 0 && (yeniden || dgv.RowCount != RowCount)) { dgv.RowCount = 0; ozelYukseklik.Clear(); dgv.RowCount = RowCount; }
                Yukseklikler();
                AltBilgi();
            } finally { sessiz--; }
            dgv.Invalidate();
            OdakGoster();
        }

        static Type KolonTuru(GridColumn c) {
            var tip = c.ColumnType;
            tip = Nullable.GetUnderlyingType(tip) ?? tip;
            return c.ColumnEdit is RepositoryItemButtonEdit && !Listeli(c) && !(c.ColumnEdit is RepositoryItemImageComboBox) ? typeof(DataGridViewButtonColumn)
                : tip == typeof(bool) ? typeof(DataGridViewCheckBoxColumn)
                : typeof(Image).IsAssignableFrom(tip) || c.ColumnEdit is RepositoryItemImageComboBox ? typeof(DataGridViewImageColumn)
                : typeof(DataGridViewTextBoxColumn);
        }

        DataGridViewColumn KolonYap(GridColumn c) {
            var k = (DataGridViewColumn)Activator.CreateInstance(KolonTuru(c));
            k.Tag = c;
            k.Name = c.Name;
            // Clicking a header never sorts in this stub, unlike DevExpress, where a header click
            // sorts by that column by default.
            k.SortMode = DataGridViewColumnSortMode.NotSortable;
            return k;
        }

        /// <summary>Row heights from CalcRowHeight: the commonest height becomes the template, the others are set per row.</summary>
        void Yukseklikler() {
            if (CalcRowHeight == null || dgv.RowCount == 0) return;
            int varsayilan = RowHeight > 0 ? RowHeight : dgv.RowTemplate.Height;
            var h = new int[dgv.RowCount];
            for (int i = 0; i < h.Length; i++) { var a = new RowHeightEventArgs(i, varsayilan); CalcRowHeight(this, a); h[i] = Math.Max(2, a.RowHeight); }
            int sik = h.GroupBy(x => x).OrderByDescending(g => g.Count()).First().Key;
            if (sik != dgv.RowTemplate.Height) {
                dgv.RowTemplate.Height = sik;
                dgv.RowCount = 0; ozelYukseklik.Clear(); dgv.RowCount = h.Length;
            }
            foreach (var i in ozelYukseklik.ToList()) if (i < h.Length && h[i] == sik) dgv.Rows[i].Height = sik;
            ozelYukseklik.Clear();
            for (int i = 0; i < h.Length; i++) if (h[i] != sik) { dgv.Rows[i].Height = h[i]; ozelYukseklik.Add(i); }
        }

        /// <summary>The footer line: each shown column's summary through its DisplayFormat ("Kayıt Sayısı: {0:n0}").</summary>
        void AltBilgi() {
            altBilgi.Visible = OptionsView.ShowFooter;
            if (!OptionsView.ShowFooter) return;
            var parcalar = new List<string>();
            foreach (var c in Columns.Gorunenler()) {
                var si = c.SummaryItem;
                // Custom summaries are skipped in this stub and give no footer text. DevExpress
                // computes them through the CustomSummaryCalculate event.
                if (si.SummaryType == SummaryItemType.None || si.SummaryType == SummaryItemType.Custom) continue;
                object deger = RowCount;
                if (si.SummaryType != SummaryItemType.Count) {
                    var sayilar = Enumerable.Range(0, RowCount).Select(h => GetRowCellValue(h, string.IsNullOrEmpty(si.FieldName) ? c.FieldName : si.FieldName))
                        .Where(v => v is IConvertible && !(v is string) && !(v is DBNull)).Select(v => Convert.ToDecimal(v)).ToList();
                    deger = sayilar.Count == 0 ? 0m : si.SummaryType == SummaryItemType.Sum ? sayilar.Sum() : si.SummaryType == SummaryItemType.Min ? sayilar.Min()
                        : si.SummaryType == SummaryItemType.Max ? sayilar.Max() : sayilar.Average();
                }
                parcalar.Add(string.Format(string.IsNullOrEmpty(si.DisplayFormat) ? "{0}" : si.DisplayFormat, deger));
            }
            altBilgi.Text = string.Join("     ", parcalar);
        }

        protected override void OdakGoster() {
            if (dgv == null || odak < 0 || odak >= dgv.RowCount) return;
            var k = dgv.Columns.Cast<DataGridViewColumn>().Where(x => x.Visible && x.Tag != null).OrderBy(x => x.DisplayIndex).FirstOrDefault();
            if (k == null) return;
            sessiz++;
            try { dgv.CurrentCell = dgv.Rows[odak].Cells[k.Index]; } catch (InvalidOperationException) { } finally { sessiz--; }
        }

        protected override void Boya() => dgv?.Invalidate();
        internal override void KolonDegisti() => Ciz();
        public override void LayoutChanged() { if (dgv == null) return; sessiz++; try { Yukseklikler(); } finally { sessiz--; } dgv.Invalidate(); OdakGoster(); }
        public override void CloseEditor() => dgv?.EndEdit();
        #endregion

        #region Selection and widths
        public override int[] GetSelectedRows() {
            if (KutuSecimi) return SeciliSatirlar();
            if (!OptionsSelection.MultiSelect || dgv == null) return base.GetSelectedRows();
            return dgv.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct().OrderBy(h => h).ToArray();
        }
        public override void SelectRow(int rowHandle) {
            if (KutuSecimi || dgv == null || rowHandle < 0 || rowHandle >= dgv.RowCount) base.SelectRow(rowHandle);
            else dgv.Rows[rowHandle].Selected = true;
        }
        public override void UnselectRow(int rowHandle) {
            if (KutuSecimi || dgv == null || rowHandle < 0 || rowHandle >= dgv.RowCount) base.UnselectRow(rowHandle);
            else dgv.Rows[rowHandle].Selected = false;
        }
        public override void ClearSelection() { base.ClearSelection(); dgv?.ClearSelection(); }

        public void BestFitColumns() => BestFitColumns(false);

        /// <summary>Fits the shown columns to their text (the shown rows only when there are many), not below MinWidth.</summary>
        public void BestFitColumns(bool fast) {
            if (dgv == null) return;
            if (sonImza != Imza()) Ciz();
            sessiz++;
            try {
                dgv.AutoResizeColumns(fast || dgv.RowCount > 500 ? DataGridViewAutoSizeColumnsMode.DisplayedCells : DataGridViewAutoSizeColumnsMode.AllCells);
                foreach (DataGridViewColumn k in dgv.Columns)
                    if (!(k.Tag is GridColumn c)) continue;
                    else if (c.OptionsColumn.FixedWidth && c.Width > 0) k.Width = c.Width;
                    else { k.Width = Math.Max(k.Width, c.MinWidth); c.GenislikAta(k.Width); }
            } finally { sessiz--; }
        }
        #endregion
    }
}
