/*
 * The till's local data (db.sdf): the HelpDesk's SQL console, product, customer and account
 * lookups, saving documents, print sources, lists, scale data and product groups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using HizliSatis.Core.Dto;
using HizliSatis.Data;
using HizliSatis.Data.Entities;

namespace HizliSatis.Service {
    public interface IDataService {
        /// <summary>One row per table, column TABLE_NAME.</summary>
        DataTable GetTableNames();
        /// <summary>One row per column of the table: COLUMN_NAME, DATA_TYPE.</summary>
        DataTable GetTableColumns(string tabloAdi);
        DataTable GetDataTable(string sql);
        int ExecuteSqlCommand(string sql);
        int GetAktarilmayanEvrakSayisi();
        List<Evrak> GetAktarilmayanEvraklar();

        /// <summary>
        /// The product with this barcode, priced for the price list (-1: the customer's, else the
        /// till's) and currency; null when no product has the barcode.
        /// </summary>
        UrunBilgi GetUrun(string barkod, int cariId, bool iade, int fiyatListeNo, int dovizCinsi);
        CariDto GetMusteri(string cariKodu);
        List<Adres> GetMusteriAdresler(string cariKodu);
        List<Kasa> GetKasaList();
        List<Banka> GetBankaList();
        /// <summary>The latest rate of the currency on or before the date; 1 for the local currency or when none is known.</summary>
        decimal GetDovizKur(DateTime tarih, byte dovizCinsi);
        /// <summary>The rates recorded for the date.</summary>
        List<DovizKur> GetDovizKur(DateTime tarih);
        List<KasiyerDto> GetKasiyerList();
        /// <summary>The users' roles synced from the ERP, keyed by the user's No (SettingsManager.ActiveUserId).</summary>
        List<UserRoleDto> GetUserRoles();
        /// <summary>The serial numbers of the product not yet sold.</summary>
        List<string> GetStokSeriNoList(string stokKodu);
        /// <summary>The discount matrix row for the codes and payment plan, or null.</summary>
        IskontoTanimDto GetIskontoMatris(string stokIskontoKodu, string cariIskontoKodu, int odemePlanNo);
        List<BarkodParametre> GetBarkodParametreleri();
        void IptalEkle(IEnumerable<IptalHareket> iptaller);

        /// <summary>Saves the document, its lines (with their promotions) and payments; null when it fails.</summary>
        Evrak EvrakKayit(EvrakDto evrak);
        /// <summary>Records an exchange slip for the saved document and returns its id.</summary>
        int DegisimFisiOlustur(EvrakDto evrak, int evrakId);
        /// <summary>The next e-archive number of the till's series this year.</summary>
        int MaxEArsivSira();

        PrintingDocument GetDocument(int evrakId);
        EtiketDocument GetEtiket(string barkod);
        KasaTahsilatTediye GetKasaEvrak(int evrakId);
        DegisimFisi GetDegisimFisi(int evrakId);

        /// <summary>Products (one row per barcode) whose code, name or barcode contains the text.</summary>
        List<StokListItemDto> ListStok(string filtre);
        List<CariDto> ListCari(string filtre);
        List<PaketItemDto> ListPaket(string filtre);
        List<SaticiListItemDto> ListSatici(string filtre);

        List<TeraziVeri> GetTeraziVeri(int fiyatListeNo, int dovizCinsi);
        List<StokGrupTanitim> GetStokGrupTanitim(int tip);
        /// <summary>Products in any of the groups of grouping type tip (0..14).</summary>
        List<UrunAktarimStokDto> GetGrupTanitimUrunleri(int tip, List<string> grupKodlari);
        List<StokListItemDto> GetPluProductList();
    }
}
