/*
 * The program's settings: AppSettings is read from settings.json in the working folder on first
 * access and written back by Save(). The user roles and the active user are held for the running
 * session only; the e-invoice flag is read from the company synced into db.sdf.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dapper;
using HizliSatis.Core.DataAccess;
using HizliSatis.Core.Dto;
using Newtonsoft.Json;

namespace HizliSatis.Core.Helper {
    /// <summary>
    /// Because the class is static, the cached AppSettings, UserRoles and ActiveUserId are one
    /// shared copy per process, seen by every caller that reads or assigns them.
    /// </summary>
    public static class SettingsManager {
        /// <summary>
        /// The path is rebuilt from the current working directory on each access, so if the working
        /// directory changes between loading and Save, Save writes a different file.
        /// </summary>
        public static string SettingsPath => Path.Combine(Directory.GetCurrentDirectory(), "settings.json");

        /// <summary>
        /// This stays null until the first get, or until it is set to null, which makes the next
        /// get read the file again.
        /// </summary>
        static AppSettings _appSettings;

        public static AppSettings AppSettings {
            get {
                // A missing file gives all defaults. A file holding JSON null also gives defaults
                // through the ??. Malformed JSON throws out of the getter and leaves the cache
                // null, so the next access tries again.
                if (_appSettings == null) {
                    _appSettings = File.Exists(SettingsPath)
                        ? JsonConvert.DeserializeObject<AppSettings>(File.ReadAllText(SettingsPath)) ?? new AppSettings()
                        : new AppSettings();
                }
                // Keys missing from the file keep the property initializers below. For example, a
                // file holding only {"KasaNo":3} gives KasaNo 3, FiyatListeNo 1 and SyncInterval
                // 300.
                return _appSettings;
            }
            // Assigning replaces the cached object without writing anything; the file changes only
            // when Save is called.
            set { _appSettings = value; }
        }

        public static void Save() {
            // This serializes through the getter, so calling Save before any load first reads the
            // file or builds defaults, then overwrites the whole file with indented JSON.
            File.WriteAllText(SettingsPath, JsonConvert.SerializeObject(AppSettings, Formatting.Indented));
        }

        /// <summary>The roles of the till's users, as loaded at sign-in.</summary>
        public static List<UserRoleDto> UserRoles { get; set; } = new List<UserRoleDto>();

        /// <summary>The signed-in user's id (UserRoleDto.UserId).</summary>
        public static int ActiveUserId { get; set; }

        /// <summary>True when the company (Firma, synced from the ERP) issues e-invoices / e-archive documents.</summary>
        public static bool EFaturaVar {
            get {
                // Each read opens a connection and runs the count, with nothing cached, so the
                // value follows the latest sync into Firma. It is true when any Firma row has the
                // flag, whatever its FirmaNo.
                using (var c = Veritabani.Ac())
                    return c.ExecuteScalar<int>("SELECT COUNT(*) FROM Firma WHERE EFaturaVar = 1") > 0;
            }
        }

        /// <summary>
        /// The active user's authority; with no role for the user every right is Hayir and the
        /// discount limit is 0.
        /// </summary>
        public static AuthorityDto AuthoritySettings =>
            UserRoles?.FirstOrDefault(s => s.UserId == ActiveUserId)?.Role?.Authority ?? AuthorityDto.Yetkisiz();
    }

    public partial class AppSettings {
        // Connection and registration
        public string ApiUrl { get; set; } = "http://127.0.0.1:8090/";
        public string SrvSifre { get; set; }
        public string FirmaKodu { get; set; }
        /// <summary>
        /// The default is the year when the object is built, so a file without this key gets the
        /// current year on every start.
        /// </summary>
        public int CalismaYili { get; set; } = DateTime.Today.Year;
        public string Versiyon { get; set; }
        public Version ProgramVersiyonu { get; set; } = Version.Standart;
        /// <summary>
        /// Being nullable, these stay null rather than false when the file lacks the keys, so
        /// readers see three states.
        /// </summary>
        public bool? KayitYapildi { get; set; }
        public bool? KurulumTamamlandi { get; set; }

        // Till and ERP codes
        public int? KasaNo { get; set; }
        public string AnaKasaKodu { get; set; }
        public string NakitKasaKodu { get; set; }
        public string PesinCariKodu { get; set; }
        public string DepoNo { get; set; }
        public int Depo { get; set; }
        public string SrmMerkezi { get; set; }
        public string ProjeKodu { get; set; }
        public string CariKodYapisi { get; set; }
        public string YeniCariMuhKod { get; set; }
        /// <summary>
        /// Applies only when the file lacks the key; an explicit value in settings.json, even 0,
        /// replaces the 1.
        /// </summary>
        public int FiyatListeNo { get; set; } = 1;
        public OnayTip CariKayitYapar { get; set; } = OnayTip.Hayır;
        public OnayTip DepoStokDurumu { get; set; } = OnayTip.Hayır;

        // Documents
        public EvrakTip EvrakTip { get; set; } = EvrakTip.FİŞ;
        public string EvrakSeri { get; set; }
        public string SMuhEvrakSeri { get; set; }
        public string FaturaEvrakSeri { get; set; }
        public string IadeEvrakSeri { get; set; }
        public string EArsivSerisi { get; set; }
        public EArsivKasa EArsivKasa { get; set; } = EArsivKasa.HAYIR;
        public decimal EArsivFisLimiti { get; set; }
        public decimal FisLimiti { get; set; }
        public int EvrakBaskiSayisi { get; set; } = 1;
        public OnayTip BilgiFisiYazdirmaSorgu { get; set; } = OnayTip.Hayır;
        public OnayTip EvrakAciklamaGirilsin { get; set; } = OnayTip.Hayır;
        public OnayTip CekmeceAcilsin { get; set; } = OnayTip.Evet;
        public OnayTip KampanyaGösterme { get; set; } = OnayTip.Hayır;
        public OnayTip OtomatikSayfaBoyutlama { get; set; } = OnayTip.Hayır;
        public SatirBirlestirmeTipleri SatirBirlesirilsin { get; set; } = SatirBirlestirmeTipleri.Satir_Birlestirilsin;
        public EvrakSonlandirmaTipleri EvrakSonlandirmaTipi { get; set; } = EvrakSonlandirmaTipleri.Kaydet;
        public IadeIslemTipleri IadeIslemTipi { get; set; } = IadeIslemTipleri.Serbest;
        public bool IadeBelgeNoZorunlu { get; set; }
        /// <summary>
        /// Unlike the plain bools around it, this one defaults to true, so a file without the key
        /// turns it on.
        /// </summary>
        public bool FaturadaMusteriBilgileriGirilsin { get; set; } = true;
        public bool KasadaFiyatOtomatikGelsin { get; set; }
        public bool BekleyenEvrakKasaFiyatSorguYapilsin { get; set; }
        public bool BeklemeyeAlınanEvrakYazdırılsın { get; set; }
        public bool PlasiyerSabitle { get; set; }
        public bool PlasiyerSecimiZorunlu { get; set; }
        public bool PromosyonVar { get; set; } = true;
        public bool PromosyonOner { get; set; }
        public bool DovizliIslem { get; set; }
        public string ParkDosyaYolu { get; set; }

        // Print layouts (names under PrintLayout/) and printers
        public string SatisEvrakDizaynAdi { get; set; }
        public string FaturaEvrakDizaynAdi { get; set; }
        public string IadeEvrakDizaynAdi { get; set; }
        public string KasaEvrakDizaynAdi { get; set; }
        public string DegisimFisiDizaynAdi { get; set; }
        public string BekleyenEvrakDizaynAdi { get; set; }
        public string EtiketDizaynAdi { get; set; }
        public string VarsayilanYazici { get; set; }
        /// <summary>
        /// A printer with no saved settings defaults to continuous paper and 40 lines, while the
        /// label printer below defaults to 10 lines and no continuous paper.
        /// </summary>
        public bool VarsayilanYaziciSurekliKagit { get; set; } = true;
        public int VarsayilanYaziciFisSatirSayisi { get; set; } = 40;
        public string EtiketYazici { get; set; }
        public bool EtiketYaziciSurekliKagit { get; set; }
        public int EtiketYaziciFisSatirSayisi { get; set; } = 10;

        // Devices
        public YazarkasaTipleri YazarkasaTipi { get; set; } = YazarkasaTipleri.YOK;
        public string YazarkasaIP { get; set; }
        public string YazarkasaPort { get; set; }
        public string FiscalID { get; set; }
        public TeraziModelleri TeraziModeli { get; set; } = TeraziModelleri.YOK;
        public string TeraziPort { get; set; }
        public string TeraziPath { get; set; }
        public string CekmecePort { get; set; }
        /// <summary>The pole display's port (LcdHelper).</summary>
        public string DisplayPort { get; set; }
        /// <summary>
        /// DisplayModeli is separate from DisplayPort; LcdHelper checks only the port before
        /// writing.
        /// </summary>
        public DisplayTipleri DisplayModeli { get; set; } = DisplayTipleri.Yok;

        // Sync and transfer
        public int SyncInterval { get; set; } = 300;
        public bool OnlineEvrakAktarim { get; set; } = true;
        public bool OfflineVeriAktarim { get; set; }
        /// <summary>
        /// The default is 23:00 on a fixed date, built once when the object is created.
        /// </summary>
        public DateTime OfflineVeriAktarimSaati { get; set; } = new DateTime(2000, 1, 1, 23, 0, 0);

        // Screen
        public string ThemeName { get; set; }
        public int HizliTusGenislik { get; set; } = 120;
        public int DepartmanGenislik { get; set; } = 150;
        public bool UrunFiyatiHizliTustaGorunsun { get; set; } = true;
        public bool BeklemeModuAktif { get; set; }
        public int BeklemeModuSure { get; set; } = 5;
        public bool OtomatikAra { get; set; } = true;
        /// <summary>
        /// A key present in the file with a JSON null replaces this "*" default with null, just as
        /// it does for the other initialized reference properties.
        /// </summary>
        public string StokFiltreAlani { get; set; } = "*";
        public int StokFiltreTipi { get; set; }

        // Back-ups under BackUp/
        public bool BackUpCleanUp { get; set; }
        /// <summary>
        /// Defaults to 30 when the file lacks the key; BackUpCleanUp is a separate flag that
        /// defaults to off.
        /// </summary>
        public int BackUpDelete { get; set; } = 30;
    }
}
