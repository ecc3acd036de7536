/*
 * Runs a two-page wizard. Pressing Next on the group page reads the Tag of the single checked
 * grouping type as an id, loads that type's groups and their products through IDataService, and
 * binds one UrunAktarimViewModel per group to the grid with a "0/total" count. On the next page,
 * the grid's button column fills each row's SecilenUrunler, either through frmAktarimUrunSec or by
 * taking every product, and updates the "selected/total" text. Finish sets DialogResult.OK and
 * leaves the rows in the public model list, and Cancel only closes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using HizliSatis.Core.Dto;
using HizliSatis.Core.Dto.Enums;
using HizliSatis.Data.Entities;
using HizliSatis.Service;
using HizliSatis.UI.ViewModels;
using DevExpress.XtraWizard;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace HizliSatis.UI
{
    public partial class frmUrunAktarim : XtraForm
    {
        private readonly IDataService _dataService;
        /// <summary>
        /// Rebuilt from scratch each time Next leaves the group page, so going back and forward
        /// again discards earlier product picks.
        /// </summary>
        public List<UrunAktarimViewModel> model;
        public string test = "";

        public frmUrunAktarim()
        {
            InitializeComponent();

            _dataService = IocBuilder.Instance.Resolve<IDataService>();

            // One handler serves both buttons of repUrunEkle and tells them apart by caption.
            repUrunEkle.ButtonClick += new ButtonPressedEventHandler(repUrunEkle_ButtonClick);
        }

        private void wizUrunAktarim_FinishClick(object sender, CancelEventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void wizUrunAktarim_NextClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            // Runs for every page. Setting Handled keeps the wizard from advancing. CheckMode is
            // Single, so at most one index is checked and CheckedIndices[0] below is the user's
            // choice.
            if (chkGrupSecim.SelectedItem == null || chkGrupSecim.SelectedItems.Count == 0 || chkGrupSecim.CheckedIndices.Count == 0)
            {
                e.Handled = true;

                XtraMessageBox.Show("Lütfen grup seçimi yapınız", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (e.Page == pageGrupSecim)
            {
                model = new List<UrunAktarimViewModel>();

                CheckedListBoxItem item = chkGrupSecim.GetItem(chkGrupSecim.CheckedIndices[0]) as CheckedListBoxItem;
                // A null Tag converts to 0 here.
                int dtoGrupTanitimGrupId = Convert.ToInt32(item.Tag);

                List<StokGrupTanitim> stokGrupList = _dataService.GetStokGrupTanitim(dtoGrupTanitimGrupId);
                // Returning without Handled still moves to the next page; the grid shows the empty
                // model, not the rows of an earlier pass.
                if (stokGrupList == null)
                {
                    gridUrun.DataSource = model;
                    return;
                }
                // Every group code of the type goes to one query, so products are fetched once and
                // split per group in memory.
                List<string> grupKodListesi = stokGrupList.Select(s => s.Kod).ToList();

                List<UrunAktarimStokDto> urunAktarimStokDtoData = _dataService.GetGrupTanitimUrunleri(dtoGrupTanitimGrupId, grupKodListesi);

                foreach (StokGrupTanitim stokGrup in stokGrupList)
                {
                    // If the product query returns null, each group gets an empty list and shows
                    // "0/0".
                    List<UrunAktarimStokDto> urunAktarimStokDtoList = urunAktarimStokDtoData == null
                        ? new List<UrunAktarimStokDto>()
                        : GetStokListByGrupTanitimKod(urunAktarimStokDtoData, stokGrup.Tip, stokGrup.Kod);

                    model.Add(new UrunAktarimViewModel
                    {
                        Isim = stokGrup.Isim,
                        Kod = stokGrup.Kod,
                        Urunler = urunAktarimStokDtoList,
                        Aciklama = $"0/{urunAktarimStokDtoList.Count}"
                    });
                }

                gridUrun.DataSource = model;
            }
        }

        /// <summary>
        /// Maps the group's Tip (0–14) to the matching code property of each product and keeps
        /// products whose code equals kod. For example, Tip 6 filters on MarkaKodu. Any other Tip
        /// returns null.
        /// </summary>
        private List<UrunAktarimStokDto> GetStokListByGrupTanitimKod(List<UrunAktarimStokDto> stokList, int tip, string kod)
        {
            StokGrupTanitimTip grupTipi = (StokGrupTanitimTip)tip;

            switch (grupTipi)
            {
                case StokGrupTanitimTip.StokGrupTanitim0:
                    return stokList.Where(s => s.AnaGrupKodu == kod).ToList();
                case StokGrupTanitimTip.StokGrupTanitim1:
                    return stokList.Where(s => s.AltGrupKodu == kod).ToList();
                case StokGrupTanitimTip.StokGrupTanitim2:
                    return stokList.Where(s => s.AnaSaglayiciKodu == kod).ToList();
                case StokGrupTanitimTip.StokGrupTanitim3:
                    return stokList.Where(s => s.UreticiKodu == kod).ToList();
                case StokGrupTanitimTip.StokGrupTanitim4:
                    return stokList.Where(s => s.ReyonKodu == kod).ToList();
                case StokGrupTanitimTip.StokGrupTanitim5:
                    return stokList.Where(s => s.AmbalajKodu == kod).ToList();
                case StokGrupTanitimTip.StokGrupTanitim6:
                    return stokList.Where(s => s.MarkaKodu == kod).ToList();
                case StokGrupTanitimTip.StokGrupTanitim7:
                    return stokList.Where(s => s.MuhasebeGrupKodu == kod).ToList();
                case StokGrupTanitimTip.StokGrupTanitim8:
                    return stokList.Where(s => s.SektorKodu == kod).ToList();
                case StokGrupTanitimTip.StokGrupTanitim9:
                    return stokList.Where(s => s.UrunSorumlusuKodu == kod).ToList();
                case StokGrupTanitimTip.StokGrupTanitim10:
                    return stokList.Where(s => s.KaliteKontrolKodu == kod).ToList();
                case StokGrupTanitimTip.StokGrupTanitim11:
                    return stokList.Where(s => s.ModelKodu == kod).ToList();
                case StokGrupTanitimTip.StokGrupTanitim12:
                    return stokList.Where(s => s.SezonKodu == kod).ToList();
                case StokGrupTanitimTip.StokGrupTanitim13:
                    return stokList.Where(s => s.AnaHammaddeKodu == kod).ToList();
                case StokGrupTanitimTip.StokGrupTanitim14:
                    return stokList.Where(s => s.KategoriKodu == kod).ToList();
                default:
                    return null;
            }
        }

        private void wizUrunAktarim_CancelClick(object sender, CancelEventArgs e)
        {
            Close();
        }

        private void repUrunEkle_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            UrunAktarimViewModel urunAktarimDto = viewUrun.GetFocusedRow() as UrunAktarimViewModel;
            if (urunAktarimDto == null)
                return;

            // Matches the caption text set in the designer, so renaming that button sends it to
            // the select-all branch.
            if (e.Button.Caption == "Ürün Seç")
            {
                frmAktarimUrunSec frmUrun = new frmAktarimUrunSec();
                frmUrun.StokList = urunAktarimDto.Urunler;
                // The picker gets the row's current picks so it can show them. Closing it without
                // OK leaves the row unchanged.
                frmUrun.SecilenStoklar = urunAktarimDto.SecilenUrunler;

                DialogResult result = frmUrun.ShowDialog();
                // The picks are kept in the form's own list, so they can still be read once it is disposed.
                frmUrun.Dispose();
                if (result != DialogResult.OK)
                    return;

                urunAktarimDto.SecilenUrunler = frmUrun.SecilenStoklar;
                urunAktarimDto.Aciklama = $"{frmUrun.SecilenStoklar.Count}/{urunAktarimDto.Urunler.Count}";
            }
            else
            {
                // Assigns the same list instance as Urunler, not a copy, so both counts are equal,
                // e.g. 12 products give "12/12".
                urunAktarimDto.SecilenUrunler = urunAktarimDto.Urunler;
                urunAktarimDto.Aciklama = $"{urunAktarimDto.Urunler.Count}/{urunAktarimDto.Urunler.Count}";
            }

            // Ends the in-cell button editor, then repaints. The rows sit in a plain List, which
            // raises no change notifications, so the new Aciklama only appears after the refresh.
            viewUrun.CloseEditor();
            gridUrun.RefreshDataSource();
        }
    }
}
