/*
 * Supplies drop-down contents for the product and customer search screens. The generic manager
 * creates a fresh instance of the filter class given as T and returns either its field list or its
 * match-type list. Each filter class builds both lists in its constructor. Each entry pairs a
 * Turkish caption with a Value: "*" for all fields, a field-name string, or a FilterType cast to
 * int.
 */
using System.Collections.Generic;
using HizliSatis.Core.Dto;

namespace HizliSatis.UI
{
    public class DropDownFilterManager<T>
    {
        /// <summary>
        /// T has no constraint, so a T without a public parameterless constructor or not
        /// implementing IFilterType fails only at run time, in CreateInstance or in the cast.
        /// </summary>
        public static List<LookUpDto> GetFilterFields()
        {
            IFilterType p = (IFilterType)System.Activator.CreateInstance<T>();
            return p.Filters;
        }

        public static List<LookUpDto> GetFilterTypes()
        {
            IFilterType p = (IFilterType)System.Activator.CreateInstance<T>();
            return p.FilterTypes;
        }   
    }

    public class ProductFilterType : IFilterType
    {  
        public ProductFilterType()
        {
            Filters = new List<LookUpDto>();

            // "*" is listed first, so "Tümü" appears at the top; a selection yields the Value
            // string, not the caption.
            Filters.Add(new LookUpDto() { DisplayText = "Tümü", Value = "*" });
            Filters.Add(new LookUpDto() { DisplayText = "Stok Kodu", Value = "StokKodu" });
            Filters.Add(new LookUpDto() { DisplayText = "Stok Adı", Value = "StokAdi" });
            Filters.Add(new LookUpDto() { DisplayText = "Barkod", Value = "Barkodu" });


            FilterTypes = new List<LookUpDto>();

            // Value holds an int here but a string in Filters, so readers of LookUpDto.Value must
            // know which list an entry came from.
            FilterTypes.Add(new LookUpDto() { DisplayText = "İçerir", Value = (int)HizliSatis.Data.FilterType.Contains });
            FilterTypes.Add(new LookUpDto() { DisplayText = "İle Başlar", Value = (int)HizliSatis.Data.FilterType.StartsWith });
            FilterTypes.Add(new LookUpDto() { DisplayText = "Eşittir", Value = (int)HizliSatis.Data.FilterType.Equal });
        }

        public List<LookUpDto> Filters { get; set; }

        public List<LookUpDto> FilterTypes { get; set; }

        /// <summary>
        /// Only the product filter declares SelectedItem; CustomerFilterType has no such property.
        /// </summary>
        public LookUpDto SelectedItem { get; set; }
    }

    public class CustomerFilterType : IFilterType
    {
        /// <summary>
        /// The match types are the same as for products; only the searchable fields differ.
        /// </summary>
        public CustomerFilterType()
        {
            Filters = new List<LookUpDto>();

            Filters.Add(new LookUpDto() { DisplayText = "Tümü", Value = "*" });
            Filters.Add(new LookUpDto() { DisplayText = "Cari Kodu", Value = "Kodu" });
            Filters.Add(new LookUpDto() { DisplayText = "Cari Ünvan", Value = "CariUnvan" });
            Filters.Add(new LookUpDto() { DisplayText = "Telefon", Value = "Telefon1" });


            FilterTypes = new List<LookUpDto>();

            FilterTypes.Add(new LookUpDto() { DisplayText = "İçerir", Value = (int)HizliSatis.Data.FilterType.Contains });
            FilterTypes.Add(new LookUpDto() { DisplayText = "İle Başlar", Value = (int)HizliSatis.Data.FilterType.StartsWith });
            FilterTypes.Add(new LookUpDto() { DisplayText = "Eşittir", Value = (int)HizliSatis.Data.FilterType.Equal });
        }

        public List<LookUpDto> Filters { get; set; }

        public List<LookUpDto> FilterTypes { get; set; }
    }
}
