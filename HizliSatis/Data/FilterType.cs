/*
 * How a product or customer list filter matches its text. The values are those of the grid's
 * FilterCondition (Contains 0, StartsWith 1, Equals 4), because frmStokListe casts the stored
 * number straight to FilterCondition.
 */
namespace HizliSatis.Data {
    public enum FilterType {
        Contains = 0,
        StartsWith = 1,
        Equal = 4
    }
}
