/*
 * The health check grid's status icons: the StatusIcon column shows each row's kind (HealthCheck.StatusIcon:
 * a failed check is an error) as a small coloured mark, and its name in the PDF export; the export buttons are captioned.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace HizliSatis.UI;

partial class frmHealthCheck
{
    protected override void OnLoad(EventArgs e)
    {
        var ikonlar = new ImageCollection();
        ikonlar.Images.Add(Ikon(Color.SeaGreen, "✓"));
        ikonlar.Images.Add(Ikon(Color.Firebrick, "!"));
        ikonlar.Images.Add(Ikon(Color.SteelBlue, "i"));
        var durum = new RepositoryItemImageComboBox { SmallImages = ikonlar };
        durum.Items.AddRange(new[] {
            new ImageComboBoxItem("Başarılı", (int)StatusTypes.Success, 0),
            new ImageComboBoxItem("Hata", (int)StatusTypes.Error, 1),
            new ImageComboBoxItem("Bilgi", (int)StatusTypes.Info, 2)
        });
        gridColumn3.ColumnEdit = durum;
        // The export buttons' image resources are blank placeholders: they are captioned instead.
        foreach (var (buton, metin) in new[] { (btnPdf, "PDF"), (btnExportToPdf, "PDF"), (btnExportToExcel, "XLS"), (btnExportToCsv, "CSV") })
        {
            buton.ImageOptions.Image = null;
            buton.Text = metin;
        }
        base.OnLoad(e);
    }

    static Image Ikon(Color renk, string isaret)
    {
        var b = new Bitmap(16, 16);
        using (var g = Graphics.FromImage(b))
        using (var f = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold))
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillEllipse(new SolidBrush(renk), 0, 0, 15, 15);
            g.DrawString(isaret, f, Brushes.White, new RectangleF(0, 0, 16, 16), new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
        }
        return b;
    }
}
