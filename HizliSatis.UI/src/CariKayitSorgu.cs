/*
 * Defines a plain class carrying one settable string, cari_kod.
 */
namespace HizliSatis.UI
{
    public class CariKayitSorgu
    {
        /// <summary>
        /// Stays null until assigned; nothing here validates it.
        /// </summary>
        public string cari_kod { get; set; }
    }
}
