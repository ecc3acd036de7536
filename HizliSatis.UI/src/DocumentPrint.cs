/*
 * Builds the BindingSource objects that print layouts bind to. Fixed sample objects let documents,
 * shelf labels and cash slips be designed without data. The real-data methods resolve IDataService
 * from IocBuilder.Instance on every call and fetch by evrak id or barcode. Each object is wrapped
 * with an empty data member, so a report sees one record whose properties are its fields. Cash
 * receipts and exchange slips are projected into anonymous types, so their layouts can use only
 * those property names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HizliSatis.Core.Dto;

namespace HizliSatis.UI
{
    public class DocumentPrint
    {
        /// <summary>
        /// Every value is a literal and none is derived from another, so a layout's header fields
        /// show these numbers exactly as written.
        /// </summary>
        public static BindingSource GetSampleDocument()
        {
            PrintingDocument doc = new PrintingDocument();

            doc.Adres = new Data.Entities.Adres() { Adres1 = "Örnek Mah. Deneme Sok.", Adres2 = "No:1 D:1", CariId = 1, EFaturaAlias = "", IL = "İstanbul", Ilce = "Sarıyer", No = 1, PostaKodu = "34000", Telefon1 = "0850 000 0000", Telefon2 = "" };
            doc.AraToplam = 100;
            doc.BelgeNo = "1234";
            doc.GenelToplam = 118;
            doc.Hareketler = new List<DocumentHareket>();
            // In each sample line, Fiyat × Miktar and Tutar + KdvTutari both give GenelToplam: 59
            // × 2 = 118 = 100 + 18, and 8 × 5 = 40 = 37.03 + 2.97.
            doc.Hareketler.Add(new DocumentHareket() { Barkod = "8690123456789", Birim = "Adet", Fiyat = 59, GenelToplam = 118, KdvOrani = 18, KdvTutari = 18, Miktar = 2, Tutar = 100, StokAdi = "Muhtelif Ürün 1", StokKodu = "01.0001" });
            doc.Hareketler.Add(new DocumentHareket() { Barkod = "2901001", Birim = "KG", Fiyat = 8, GenelToplam = 40, KdvOrani = 8, KdvTutari = 2.97M, Miktar = 5, Tutar = 37.03M, StokAdi = "Muhtelif Ürün 2", StokKodu = "01.0001" });
            doc.Indirim = 0;
            doc.Kullanici = new Data.Entities.Kullanici() { Adi = "Demo", Email = "demo@demo.example", No = 1, Pasif = false, Sifre = "*", SrvYetkilisi = false, UzunAdi = "Demo Firma" };
            doc.Masraf = 0;
            doc.Musteri = new Data.Entities.Cari() { Adi = "Demo", Soyadi = "Firma", DovizCinsi = 0, EFaturaAktif = false, EFaturaTarih = new DateTime(1900, 1, 1), EPostaAdresi = "demo@demo.example", IskontoKodu = "", IskontoOrani = 0, KampanyaKodu = "", Kilitli = false, Kodu = "M001", VergiDaireAdi = "Sarıyer", VergiDaireKodu = "", VergiNo = "1234567890" };
            doc.No = 1;
            doc.Odeme = new List<DocumentOdeme>();
            doc.Odeme.Add(new DocumentOdeme() { HesapKodu = "01", OdemeTipi = Data.Entities.OdemeTipi.Nakit, Tarih = DateTime.Now.Date, Tip = Data.Entities.OdemeEvrakTipi.Odeme, Tutar = 100, DovizCinsi = "TL", DovizKuru = 1, DovizTutari = 100, KarsiHesapKodu = "", YazarkasaPosBankaId = 0 });
            doc.Odeme.Add(new DocumentOdeme() { HesapKodu = "02", OdemeTipi = Data.Entities.OdemeTipi.Kredi_Kartı, Tarih = DateTime.Now.Date, Tip = Data.Entities.OdemeEvrakTipi.Odeme, Tutar = 60, DovizCinsi = "USD", DovizKuru = 5.66M, DovizTutari = 100, KarsiHesapKodu = "", YazarkasaPosBankaId = 0 });
            doc.ParaUstu = 2;
            doc.Satici = new Data.Entities.Satici() { Adi = "Satış Danışmanı", Email = "satis@danisman.example", Kodu = "01", Tipi = 0 };
            // Tahsilat equals the sum of the two payment Tutar values, 100 + 60.
            doc.Tahsilat = 160;
            doc.Tarih = DateTime.Now.Date;
            // The enum is stored as a byte because EvrakTip is held in that form.
            doc.EvrakTip = (byte)EvrakTipi.Acik_Fatura;
            // Vergi is the sum of the two lines' KdvTutari, 18 + 2.97.
            doc.Vergi = 20.97M;
            doc.KdvDetaylari = new List<KdvMatrah>();
            // Each VAT row applies its rate to a base of 100, so Tutar equals Oran, e.g. 18% of
            // 100 is 18.
            doc.KdvDetaylari.Add(new KdvMatrah() { Oran = 1, Matrah = 100, Tutar = 1 });
            doc.KdvDetaylari.Add(new KdvMatrah() { Oran = 8, Matrah = 100, Tutar = 8 });
            doc.KdvDetaylari.Add(new KdvMatrah() { Oran = 18, Matrah = 100, Tutar = 18 });
            doc.Firma = new Data.Entities.Firma() { AptNo = "1", Cadde = "Cadde", DaireNo = "1", FirmaNo = 0, Id = 0, IL = "İstanbul", Ilce = "Sarıyer", Mahalle = "Örnek Mah.", Semt = "", Sokak = "Deneme Sok.", SubeNo = 0, Telefon1 = "0850 000 0000", Telefon2 = "", Unvan1 = "DEMO FİRMA", Unvan2 = "LTD. ŞTİ.", VergiDaire = "Sarıyer", VergiNo = "1234567890" };
            // An empty data member binds the report to the object itself rather than to a list
            // property of it.
            return new BindingSource(doc, "");
        }

        /// <summary>
        /// Gives a fixed shelf-label record for the label designer; no data service is called.
        /// </summary>
        public static BindingSource GetSampleLabel()
        {
            EtiketDocument etiket = new EtiketDocument();
            etiket.Barkodu = "1234567891231";
            etiket.Birim1Adi = "Adet";
            etiket.Birim1Agirlik = 0;
            etiket.Birim1Katsayi = 1;
            etiket.Birim2Adi = "Koli";
            etiket.Birim2Agirlik = 0;
            etiket.Birim2Katsayi = 12;
            etiket.Birim3Adi = "Çuval";
            etiket.Birim3Agirlik = 50;
            etiket.Birim3Katsayi = 1;
            etiket.DovizCinsi = "TL";
            etiket.Fiyat1 = 10.20M;
            etiket.Fiyat2 = 102;
            etiket.Fiyat3 = 520.45M;
            etiket.Mensei = "TR";
            etiket.Skt = 10;
            etiket.StokAdi = "Şeker";
            etiket.StokKodu = "01";
            etiket.VergiOrani = 8;
            etiket.YerliUretim = true;
            return new BindingSource(etiket, "");
        }

        /// <summary>
        /// Unlike GetDegisimFisi there is no null check: whatever GetDocument returns is wrapped as
        /// is.
        /// </summary>
        public static BindingSource GetDocument(int evrakId)
        {
            Service.IDataService dataService = IocBuilder.Instance.Resolve<Service.IDataService>();
            return new BindingSource(dataService.GetDocument(evrakId), "");
        }

        public static BindingSource GetLabel(string barkodu)
        {
            Service.IDataService dataService = IocBuilder.Instance.Resolve<Service.IDataService>();
            return new BindingSource(dataService.GetEtiket(barkodu), "");
        }

        public static BindingSource GetKasaEvrak(int evrakId)
        {
            Service.IDataService dataService = IocBuilder.Instance.Resolve<Service.IDataService>();
            var evrak = dataService.GetKasaEvrak(evrakId);
            // The customer is looked up by the cash document's CariKod, so the document is fetched
            // first.
            CariDto cari = dataService.GetMusteri(evrak.CariKod);

            var Document = new
            {
                Tutar = evrak.Tutar,
                CariUnvan = cari.Adi + " " + cari.Soyadi,
                Tarih = evrak.Tarih,
                EvrakTip = evrak.EvrakTip,
                OdemeTip = evrak.OdemeTip,
                Aciklama = evrak.Aciklama,
                BelgeNo = evrak.BelgeNo
            };

            return new BindingSource(Document, "");
        }

        /// <summary>
        /// Returns null, not an empty BindingSource, when either the document or its exchange slip
        /// is missing, so callers must check before printing.
        /// </summary>
        public static BindingSource GetDegisimFisi(int evrakId)
        {
            Service.IDataService dataService = IocBuilder.Instance.Resolve<Service.IDataService>();
            var document = dataService.GetDocument(evrakId);

            if (document == null)
                return null;

            var degisimFisi = dataService.GetDegisimFisi(evrakId);

            if (degisimFisi == null)
                return null;

            var Document = new
            {
                BelgeNo = document.BelgeNo,
                SonGecerlilikTarihi = degisimFisi.SonGecerlilikTarihi,
                Barkod = degisimFisi.Barkod,
                KasaNo = Core.Helper.SettingsManager.AppSettings.KasaNo
            };

            return new BindingSource(Document, "");
        }

        public static BindingSource GetSampleCashDocument()
        {

            // Uses the same property names as GetKasaEvrak's projection, so cash layouts designed
            // against this sample bind to real receipts.
            var Document = new
            {
                Tutar = 0,
                CariUnvan = "",
                Tarih = DateTime.Now,
                EvrakTip = 0,
                OdemeTip = 0,
                Aciklama = "",
                BelgeNo = ""
            };

            return new BindingSource(Document, "");
        }
    }
}
