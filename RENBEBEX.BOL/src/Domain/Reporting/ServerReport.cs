namespace RENBEBEX.BOL.Domain.Reporting
{
    using System;
    using global::System.IO;

    /// <summary>
    /// A report file stored on the server. The constants are the single-character codes that
    /// LimitChar and the report type use. Changing a constant would break matching against codes
    /// that are already stored.
    /// </summary>
    public class ServerReport
    {
        /// <summary>
        /// Code for other reports.
        /// </summary>
        public const char OtherReportLimitChar = 's';
        /// <summary>
        /// Code for selection reports.
        /// </summary>
        public const char SelectionLimitChar = 'o';
        /// <summary>
        /// Code for selection-with-surfer reports.
        /// </summary>
        public const char SelectionWithSurferReportLimitChar = 'f';
        /// <summary>
        /// Code for visit record reports.
        /// </summary>
        public const char VisitRecordLimitChar = 'v';
        /// <summary>
        /// Code for email alert reports.
        /// </summary>
        public const char EmailAlertLimitChar = 'e';

        /// <summary>
        /// 1. Gets or sets the displayName
        /// </summary>
        public string DisplayName { get; set; } = null!;

        /// <summary>
        /// 2. Gets or sets the server report id
        /// </summary>
        public int ServerReportId { get; set; }

        /// <summary>
        /// 3. Gets or sets the report key
        /// </summary>
        public string? ReportKey { get; set; }

        /// <summary>
        /// 4. Gets/Sets the report name
        /// </summary>
        public string ReportName { get; set; } = null!;

        /// <summary>
        /// 5. Gets or sets the report id
        /// </summary>
        public int? ReportId { get; set; }

        /// <summary>
        /// 6. Gets or sets the report date
        /// </summary>
        public DateTime? ReportDate { get; set; }

        /// <summary>
        /// 7. Gets or sets the full path
        /// </summary>
        public string FullPath { get; set; } = null!;

        /// <summary>
        /// 8. Gets or sets the limit char
        /// </summary>
        public string? LimitChar { get; set; }

        /// <summary>
        /// 9. Gets or sets the icon
        /// </summary>
        public string? Icon { get; set; }

        /// <summary>
        /// Recomputed from FullPath on every read. Because FullPath starts as null!, this returns
        /// null until FullPath is set.
        /// </summary>
        public string FileName => Path.GetFileName(FullPath);
    }
}
