/*
 * The machines licensed for this company, as the licence server lists them, and this machine's
 * code; when the server refuses or can't be reached its message is shown instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HizliSatis.Core.Helper;
using HizliSatis.Service;
using HizliSatis.Service.Dto;

namespace HizliSatis.UI {
    public class frmLisans : XtraForm {
        readonly DataGridView grid = FormAraclari.Izgara("makineId|Makine", "active|Aktif");
        readonly Label lblDurum = new Label { Dock = DockStyle.Top, Height = 48, Padding = new Padding(8, 4, 8, 0) };

        public frmLisans() {
            FormAraclari.Hazirla(this, "Lisans Listesi", 560, 400);
            // Docking runs from the last-added control inward. The grid, added first, therefore
            // fills what the labels and button row leave, and the machine-code label sits above
            // the status label.
            Controls.Add(grid);
            Controls.Add(lblDurum);
            Controls.Add(new Label { Dock = DockStyle.Top, Height = 36, Padding = new Padding(8, 8, 0, 0), Text = "Bu makine: " + SecurityHelper.GetMachineCode() });
            Controls.Add(FormAraclari.ButonSatiri(FormAraclari.Buton("Kapat", DialogResult.Cancel)));
            // The server call is deferred to Load so the form is fully built first.
            Load += (s, e) => Listele();
        }

        void Listele() {
            // The wait cursor is restored in finally, even when the call throws.
            Cursor = Cursors.WaitCursor;
            try {
                var cevap = new ApiClient().GetLicensedMachineList<MikroLisansDto>();
                // A null reply and a reply with success false both take the error path. The
                // server's message is preferred, and the fixed text is used otherwise.
                if (cevap != null && cevap.success) {
                    grid.DataSource = cevap.data?.list;
                    // A null data or list gives a count of 0, shown as "0 lisanslı makine.".
                    Durum((cevap.data?.list?.Count ?? 0) + " lisanslı makine.", false);
                }
                else Durum(cevap?.message ?? "Lisans sunucusu yanıt vermedi.", true);
            }
            catch (Exception ex) {
                // Exceptions such as network failures are shown in the status line instead of
                // propagating.
                Durum("Lisans sunucusuna ulaşılamadı: " + ex.Message, true);
            }
            finally {
                Cursor = Cursors.Default;
            }
        }

        void Durum(string metin, bool hata) {
            lblDurum.Text = metin;
            // Success resets the colour, so an earlier red error does not linger.
            lblDurum.ForeColor = hata ? Color.Firebrick : SystemColors.ControlText;
        }
    }
}
