/*
 * Holds process-wide flags, such as the startup data service check result.
 */
namespace HizliSatis.HelpDesk {
    public static class ApplicationMessages {
        public static bool DataServiceStatus { get; set; }
    }
}
