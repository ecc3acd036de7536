/*
 * One finding of the till's health check, as its grid shows it (grouped by Category). StatusId is
 * the kind reported; StatusIcon is the kind to show: an error whenever the check failed.
 */
namespace HizliSatis.UI {
    public class HealthCheck {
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
