/*
 * The ERP's product group kinds (ana grup, alt grup, ... kategori), numbered 0-14 as the group
 * definitions store them.
 */
namespace HizliSatis.Core.Dto.Enums {
    public enum StokGrupTanitimTip {
        StokGrupTanitim0, StokGrupTanitim1, StokGrupTanitim2, StokGrupTanitim3, StokGrupTanitim4,
        StokGrupTanitim5, StokGrupTanitim6, StokGrupTanitim7, StokGrupTanitim8, StokGrupTanitim9,
        StokGrupTanitim10, StokGrupTanitim11, StokGrupTanitim12, StokGrupTanitim13, StokGrupTanitim14
    }
}
