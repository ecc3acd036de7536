/*
 * Small shared UI types: a filter-list contract, the Win32 LASTINPUTINFO layout for idle-time
 * queries, and message status kinds.
 */
using System.Collections.Generic;
using HizliSatis.Core.Dto;

namespace HizliSatis.UI
{
    public interface IFilterType
    {
        List<LookUpDto> Filters { get; set; }
        List<LookUpDto> FilterTypes { get; set; }
    }

    public struct LastInputInfo
    {
        public uint cbSize;
        public uint dwTime;
    }

    public enum StatusTypes
    {
        Success = 1,
        Error = 2,
        Info = 3,
    }
}
