/*
 * The log viewer: the entries of Log.db3 written between two dates (newest first), with the
 * selected entry's message and error text in full below the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Core.Logging;
using HizliSatis.Service.Interfaces;

namespace HizliSatis.UI {
    public class frmLogView : XtraForm {
        /// <summary>
        /// The log service is resolved from the shared container when the form is constructed.
        /// </summary>
        readonly ILogService logService = IocBuilder.Instance.Resolve<ILogService>();
        /// <summary>
        /// The range defaults to yesterday through today.
        /// </summary>
        readonly DateTimePicker dtBas = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 130, Value = DateTime.Today.AddDays(-1) };
        readonly DateTimePicker dtBit = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 130 };
        readonly DataGridView grid = FormAraclari.Izgara("Tarih|Tarih|G", "Seviye|Seviye", "Kaynak|Kaynak", "Mesaj|Mesaj");
        readonly TextBox txtDetay = new TextBox { Dock = DockStyle.Bottom, Height = 120, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        readonly Label lblSayi = new Label { AutoSize = true, Margin = new Padding(12, 10, 4, 0) };

        public frmLogView() {
            FormAraclari.Hazirla(this, "Log Kayıtları", 1000, 620);
            // FillWeight is relative to the default of 100, so when the grid fills its columns
            // Mesaj gets three shares of width for each share another column gets.
            grid.Columns["Mesaj"].FillWeight = 300;
            var ust = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 56, Padding = new Padding(4) };
            ust.Controls.AddRange(new Control[] {
                new Label { Text = "Başlangıç", AutoSize = true, Margin = new Padding(4, 10, 4, 0) }, dtBas,
                new Label { Text = "Bitiş", AutoSize = true, Margin = new Padding(8, 10, 4, 0) }, dtBit,
                FormAraclari.Buton("Listele", tiklama: (s, e) => Listele()), lblSayi
            });
            grid.SelectionChanged += (s, e) => {
                var k = grid.CurrentRow?.DataBoundItem as LogKaydi;
                // Mesaj is joined with Hata on a new line only when Hata has text. Line endings
                // are normalised in two steps: CRLF becomes LF first so its CR is not doubled,
                // then every LF becomes Environment.NewLine. For example, "a\nb" becomes "a\r\nb",
                // which the TextBox shows as two lines. No current row clears the box.
                txtDetay.Text = k == null ? "" : (k.Mesaj + (string.IsNullOrEmpty(k.Hata) ? "" : Environment.NewLine + k.Hata)).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            };
            // The grid is added first so docking gives it the space left by the detail box, the
            // filter bar and the button row.
            Controls.Add(grid);
            Controls.Add(txtDetay);
            Controls.Add(ust);
            Controls.Add(FormAraclari.ButonSatiri(FormAraclari.Buton("Kapat", DialogResult.Cancel)));
            Load += (s, e) => Listele();
        }

        /// <summary>Both dates are whole days: the end date is included.</summary>
        void Listele() {
            List<LogKaydi> kayitlar;
            try {
                // The end day is passed as the following midnight, so entries written during the
                // end day itself fall inside the range.
                kayitlar = logService.GetLogs(dtBas.Value.Date, dtBit.Value.Date.AddDays(1));
            }
            catch (Exception ex) {
                // On a read failure the grid gets an empty list and the count shows 0, and the
                // exception message goes to the detail box instead of propagating.
                kayitlar = new List<LogKaydi>();
                txtDetay.Text = "Log okunamadı: " + ex.Message;
            }
            // Binding the new list replaces whatever an earlier Listele call showed.
            grid.DataSource = kayitlar;
            lblSayi.Text = kayitlar.Count + " kayıt";
        }
    }
}
