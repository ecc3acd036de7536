/*
 * Small shared UI types: a filter-list contract, the Win32 LASTINPUTINFO layout for idle-time
 * queries, message status kinds, and one finding of the till's health check.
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

    /// <summary>
    /// One finding of the till's health check, as its grid shows it (grouped by Category). StatusId is
    /// the kind reported; StatusIcon is the kind to show: an error whenever the check failed.
    /// </summary>
    public class HealthCheck
    {
        public int StatusId { get; set; }
        public int StatusIcon { get; set; }
        public string Message { get; set; }
        public string Category { get; set; }
        public bool IsSuccess { get; set; }

        public static HealthCheck Add(string message, string category, bool isSuccess, StatusTypes status) => new HealthCheck {
            Message = message, Category = category, IsSuccess = isSuccess, StatusId = (int)status,
            StatusIcon = (int)(isSuccess ? status : StatusTypes.Error)
        };
    }
}
