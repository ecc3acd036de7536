/*
 * The till's exchange with the ERP: imports what the till sells with into db.sdf, sends the saved
 * documents not yet transferred, signs in, reads the ERP's lookup lists and this till's settings.
 */
using System;
using System.Collections.Generic;
using HizliSatis.Service.Dto;

namespace HizliSatis.Service {
    public interface ISyncService {
        /// <summary>Progress and error messages of a sync run.</summary>
        event EventHandler<SyncEventArgs> OnSyncEvent;

        /// <summary>Signs the user in to the ERP data service.</summary>
        bool Login(string kullaniciAdi, string sifre);
        /// <summary>True when the ERP data service answers.</summary>
        bool BaglantiKontrol();
        /// <summary>Imports everything changed since the last sync; the first run of a session also loads the till's ERP settings.</summary>
        void Start(bool ilkCalisma);

        void ImportStok();
        void ImportBarkod();
        void ImportFiyat();
        void ImportVergi();

        /// <summary>Sends the documents not yet transferred and marks each one sent; returns how many went.</summary>
        int ExportEvrak();

        /// <summary>The card record ApiClient.KartKaydi stores.</summary>
        KartRootObject<T> GetKart<T>(T kart, string kartTipi);

        /// <summary>ERP lookup lists: (success, error message, items); with bosSatir an empty item comes first.</summary>
        Tuple<bool, string, List<LookupItem>> GetKasaList(bool bosSatir);
        Tuple<bool, string, List<LookupItem>> GetDepoList(bool bosSatir);
        Tuple<bool, string, List<LookupItem>> GetSrmList(bool bosSatir);
        Tuple<bool, string, List<LookupItem>> GetProjeList(bool bosSatir);
        Tuple<bool, string, List<LookupItem>> GetMusteri(bool bosSatir);

        /// <summary>Loads this till's HIZLI_SATIS_KASA_AYARLARI row into AppSettings and saves them; null when there is none or no answer.</summary>
        MikroHizliSatisAyarDto GetERPSettings();
    }

    public class SyncEventArgs : EventArgs {
        public string Message { get; set; }
    }
}
