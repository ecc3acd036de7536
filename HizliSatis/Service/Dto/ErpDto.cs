/*
 * Rows and records exchanged with the ERP: the till settings row of HIZLI_SATIS_KASA_AYARLARI
 * (card type 672), the card envelope, the answers of the program's count and company queries,
 * licence list items, the sales document sent by SaveInvoice and lookup list items. Lower-case
 * names are the ERP's column and JSON names.
 */
using System.Collections.Generic;
using HizliSatis.Core.Helper;
using HizliSatis.Service.Response;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace HizliSatis.Service.Dto {
    /// <summary>One row of HIZLI_SATIS_KASA_AYARLARI: the settings of one till, keyed by machine id.</summary>
    public class MikroHizliSatisAyarDto {
        public short hska_kasa_no { get; set; }
        public string hska_makine_id { get; set; }
        public string hska_ana_kasa_kodu { get; set; }
        public string hska_kasa_kodu { get; set; }
        public byte hska_ayni_urun_satir_birlestir { get; set; }
        public byte hska_bilgi_fisi_basimi_sorulsun { get; set; }
        public byte hska_cari_kaydedebilir_mi { get; set; }
        public string hska_cari_kod_yapisi { get; set; }
        public int hska_depo_no { get; set; }
        public byte hska_evrak_sonlandirma_sekli { get; set; }
        public double hska_fis_limit_tl { get; set; }
        public int hska_fiyat_liste_no { get; set; }
        public byte hska_iade_evrak_calisma_tipi { get; set; }
        public string hska_perakende_cari_kodu { get; set; }
        public int hska_satis_evrak_baski_sayisi { get; set; }
        public string hska_proje_kodu { get; set; }
        public string hska_sorumluluk_merkezi_kodu { get; set; }
        public string hska_yeni_cari_kart_muh_kodu { get; set; }
        public string hska_earsiv_seri { get; set; }
        public string hska_evrak_seri { get; set; }
        public string hska_sonradan_muhasebelesen_evrak_seri { get; set; }
        public byte hska_earsiv_kasa_mi { get; set; }
    }

    /// <summary>The same row as the health checks read it.</summary>
    public class HizliSatisKasaAyarDto {
        [JsonProperty("hska_earsiv_kasa_mi", NullValueHandling = NullValueHandling.Ignore)]
        public EArsivKasa EArsivKasa { get; set; }
    }

    /// <summary>A card record sent to ApiClient.KartKaydi, and the answer: the card type (such as
    /// "672") and the card in data, whose property names are the columns of the card's table.</summary>
    public class KartRootObject<T> : ApiResponse<T> {
        public string kartTipi { get; set; }
    }

    /// <summary>Answer of the till count query (<c>Count(...) AS 'no'</c>).</summary>
    public class KasaNo {
        public int no { get; set; }
    }

    /// <summary>Answer of the company query on FIRMALAR.</summary>
    public class MikroFirmaDto {
        public string FirmaUnvan { get; set; }
        public string Vkn { get; set; }
    }

    /// <summary>One machine of the licence server's list.</summary>
    public class MikroLisansDto {
        public string makineId { get; set; }
        public bool active { get; set; }
    }

    /// <summary>The HelpDesk's name for the same licence list item.</summary>
    public class DorlariaLisansDto : MikroLisansDto { }

    /// <summary>A sales document for the ERP: the saved document, its lines and its payments as they
    /// are stored in the till, and the customer's code.</summary>
    public class MikroEvrakDto {
        public string CariKodu { get; set; }
        public JObject Evrak { get; set; }
        public List<JObject> Satirlar { get; set; }
        public List<JObject> Odemeler { get; set; }
    }

    /// <summary>An ERP code with its name, as the sync service's lookup lists give it.</summary>
    public class LookupItem {
        public string Value { get; set; }
        public string Name { get; set; }
        public string DisplayName => string.IsNullOrEmpty(Value) ? Name : Value + " - " + Name;
    }
}
