/*
 * Till database (db.sdf) entities, one class per table named as the table; each property is a
 * column unless noted. Customers, cashiers, sellers, company, accounts.
 */
using System;

namespace HizliSatis.Data.Entities {
    /// <summary>A customer. DovizCinsi/1/2 are the currencies it trades in (255 = none).</summary>
    public class Cari {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public string Soyadi { get; set; }
        public byte DovizCinsi { get; set; }
        public byte DovizCinsi1 { get; set; }
        public byte DovizCinsi2 { get; set; }
        public bool PerakendeCari { get; set; }
        public bool EFaturaAktif { get; set; }
        public DateTime EFaturaTarih { get; set; }
        public string EPostaAdresi { get; set; }
        public string IskontoKodu { get; set; }
        public decimal IskontoOrani { get; set; }
        public string KampanyaKodu { get; set; }
        public bool Kilitli { get; set; }
        public string VergiDaireAdi { get; set; }
        public string VergiDaireKodu { get; set; }
        public string VergiNo { get; set; }
        public int OdemePlanNo { get; set; }
        public int FiyatListeNo { get; set; }
    }

    /// <summary>An address of a customer, numbered per customer.</summary>
    public class Adres {
        public int Id { get; set; }
        public int CariId { get; set; }
        public int No { get; set; }
        public string Adres1 { get; set; }
        public string Adres2 { get; set; }
        public string IL { get; set; }
        public string Ilce { get; set; }
        public string PostaKodu { get; set; }
        public string Telefon1 { get; set; }
        public string Telefon2 { get; set; }
        public string EFaturaAlias { get; set; }
    }

    /// <summary>A cashier.</summary>
    public class Kullanici {
        public int Id { get; set; }
        public int No { get; set; }
        public string Adi { get; set; }
        public string UzunAdi { get; set; }
        public string Sifre { get; set; }
        /// <summary>The password the ERP sign-in takes (KasiyerDto.PasswordSalt).</summary>
        public string PasswordSalt { get; set; }
        public string Email { get; set; }
        public bool Pasif { get; set; }
        public bool SrvYetkilisi { get; set; }
    }

    /// <summary>A user's role (KullaniciNo = Kullanici.No): its name and rights, AuthorityDto as JSON.</summary>
    public class KullaniciRol {
        public int Id { get; set; }
        public int KullaniciNo { get; set; }
        public int RolNo { get; set; }
        public string RolAdi { get; set; }
        public string Yetkiler { get; set; }
    }

    /// <summary>A salesperson.</summary>
    public class Satici {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public string Email { get; set; }
        public int Tipi { get; set; }
    }

    /// <summary>The company printed on documents.</summary>
    public class Firma {
        public int Id { get; set; }
        public int FirmaNo { get; set; }
        public int SubeNo { get; set; }
        public string Unvan1 { get; set; }
        public string Unvan2 { get; set; }
        public string Mahalle { get; set; }
        public string Cadde { get; set; }
        public string Sokak { get; set; }
        public string Semt { get; set; }
        public string AptNo { get; set; }
        public string DaireNo { get; set; }
        public string IL { get; set; }
        public string Ilce { get; set; }
        public string Telefon1 { get; set; }
        public string Telefon2 { get; set; }
        public string VergiDaire { get; set; }
        public string VergiNo { get; set; }
        /// <summary>The company issues e-invoices or e-archive documents.</summary>
        public bool EFaturaVar { get; set; }
    }

    /// <summary>A cash account.</summary>
    public class Kasa {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public byte DovizCinsi { get; set; }
    }

    /// <summary>A bank (card) account.</summary>
    public class Banka {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public byte DovizCinsi { get; set; }
    }
}
