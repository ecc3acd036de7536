/*
 * The day's customer sequence number shown on the status bar, kept in musteri.json in the working
 * folder; it starts again at 1 each day.
 */
using System;
using HizliSatis.Core.Extensions;
using HizliSatis.Core.Helper;

namespace HizliSatis.Core.Dto {
    public class MusteriBilgiDto {
        /// <summary>The number of customers served on Tarih.</summary>
        public int SiraNo { get; set; }
        public DateTime Tarih { get; set; }

        static string Dosya => IOHelper.Combine(IOHelper.GetAppPath(), "musteri.json");

        /// <summary>Today's record (SiraNo 0 on a new day).</summary>
        public static MusteriBilgiDto Get() {
            var bilgi = Dosya.ReadJsonFile<MusteriBilgiDto>();
            return bilgi != null && bilgi.Tarih == DateTime.Today ? bilgi : new MusteriBilgiDto { Tarih = DateTime.Today };
        }

        /// <summary>The number of the customer now at the till.</summary>
        public static int AktifSiraNo => Get().SiraNo + 1;

        /// <summary>Counts the finished receipt's customer.</summary>
        public static void SiraKaydet() {
            var bilgi = Get();
            bilgi.SiraNo++;
            bilgi.WriteJsonFile(Dosya);
        }
    }
}
