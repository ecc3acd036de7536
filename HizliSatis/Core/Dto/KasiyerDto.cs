/*
 * The cashier and the role rights that limit what the cashier may do at the till.
 */
using HizliSatis.Core.Helper;

namespace HizliSatis.Core.Dto {
    public class KasiyerDto {
        public int Id { get; set; }
        public int No { get; set; }
        public string Adi { get; set; }
        public string UzunAdi { get; set; }
        public string Sifre { get; set; }
        /// <summary>The password the ERP sign-in takes for this cashier.</summary>
        public string PasswordSalt { get; set; }
        /// <summary>A server (ERP) authorised user: passes every role check.</summary>
        public bool SrvYetkilisi { get; set; }
    }

    public class UserRoleDto {
        public int UserId { get; set; }
        public RoleDto Role { get; set; }
    }

    public class RoleDto {
        public int Id { get; set; }
        public string Adi { get; set; }
        public AuthorityDto Authority { get; set; }
    }

    /// <summary>A role's rights, one per checked till function.</summary>
    public class AuthorityDto {
        public decimal MaksIskontoOrani { get; set; }
        public AuthorityTypes FiyatDegisikligiYapabilir { get; set; }
        public AuthorityTypes SatirSilebilir { get; set; }
        public AuthorityTypes BelgeIptalEdebilir { get; set; }
        public AuthorityTypes IndirimYapabilir { get; set; }
        public AuthorityTypes StokAramaYapabilir { get; set; }
        public AuthorityTypes RaporGorebilir { get; set; }
        public AuthorityTypes KasaGirisCikisYapabilir { get; set; }
        public AuthorityTypes IndirimSilebilir { get; set; }
        public AuthorityTypes KasaOdemeYapabilir { get; set; }
        public AuthorityTypes KasaTahsilatYapabilir { get; set; }
        public AuthorityTypes YazarkasaIslemIptalEdebilir { get; set; }
        public AuthorityTypes OdemeTipiTanimlayabilir { get; set; }
        public AuthorityTypes FonksiyonListesiDuzenleyebilir { get; set; }
        public AuthorityTypes PluDuzenleyebilir { get; set; }
        public AuthorityTypes DizaynDegistirebilir { get; set; }
        public AuthorityTypes SenkronSifirlayabilir { get; set; }
        public AuthorityTypes IadeYapabilir { get; set; }
        public AuthorityTypes YeniUrunTanimiYapabilir { get; set; }
        public AuthorityTypes EvrakBeklemeyeAlabilir { get; set; }

        /// <summary>Every right Hayir, no discount: the rights of a user without a role.</summary>
        public static AuthorityDto Yetkisiz() {
            var a = new AuthorityDto();
            foreach (var p in typeof(AuthorityDto).GetProperties())
                if (p.PropertyType == typeof(AuthorityTypes)) p.SetValue(a, AuthorityTypes.Hayir);
            return a;
        }
    }
}
