/*
 * The HelpDesk's health-check values: one check result (HealthCheck with its StatusTypes), the data of the
 * health-check report, and one memory-use sample.
 */
using System;

namespace HizliSatis.HelpDesk.Dto {
    /// <summary>
    /// Values start at 1, so default(StatusTypes) is 0, which names no member; a HealthCheck whose
    /// Status was never set holds that unnamed 0.
    /// </summary>
    public enum StatusTypes { Success = 1, Error = 2, Info = 3, Forbid = 4 }

    /// <summary>
    /// IsSuccess and Status are independent values that the caller picks together, so for example
    /// false with StatusTypes.Info is allowed.
    /// </summary>
    public class HealthCheck {
        public string Message { get; set; }
        public string Category { get; set; }
        public bool IsSuccess { get; set; }
        public StatusTypes Status { get; set; }

        /// <summary>
        /// Only builds and returns a new HealthCheck from the four arguments and stores it nowhere,
        /// so the caller must keep the returned object.
        /// </summary>
        public static HealthCheck Add(string message, string category, bool isSuccess, StatusTypes status) =>
            new HealthCheck { Message = message, Category = category, IsSuccess = isSuccess, Status = status };
    }

    /// <summary>The fields the health-check report binds ([Field]); filled by frmMain's Report button.</summary>
    public class HealthCheckReportDto {
        public string CashDrawerComPort { get; set; }
        public string CashDrawerFiscalId { get; set; }
        public string CashDrawerIpAddress { get; set; }
        public string CashDrawerModel { get; set; }
        public string CashDrawerStatus { get; set; }
        public string DatabaseStatus { get; set; }
        public string DataServiceStatus { get; set; }
        public string DiskCapacity { get; set; }
        public string DrawerPort { get; set; }
        public string ExchangeIsActive { get; set; }
        public string LabelPrinterIsRollPaper { get; set; }
        /// <summary>
        /// The two row counts and SyncTime are int, so they read 0 when never set, while every
        /// string field stays null.
        /// </summary>
        public int LabelPrinterRowCount { get; set; }
        public string MachineId { get; set; }
        public string MemoryCapacity { get; set; }
        public string PrinterIsRollPaper { get; set; }
        public int PrinterRowCount { get; set; }
        public string ProcessorCount { get; set; }
        public string ScaleComPort { get; set; }
        public string ScaleFilePath { get; set; }
        public string ScaleModel { get; set; }
        public string ScaleStatus { get; set; }
        public string ServerStatus { get; set; }
        public string SyncStatus { get; set; }
        public int SyncTime { get; set; }
    }

    /// <summary>
    /// Pairs one DateTime with one double; when left unset they hold DateTime.MinValue and 0.
    /// </summary>
    public class RamUsage {
        public DateTime Time { get; set; }
        public double Used { get; set; }
    }
}
