/*
 * Describes a visit as handed out for fieldwork. It carries the source database and checkout
 * identity, schedule and visit names, dates and completion figures, and number-format settings. It
 * also holds the nested sample points, sample types, QAQC types and templates, including separate
 * ad hoc and lab-only sets.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules
{
    public class VisitResponse
    {
        /// <summary>
        /// DatabaseName, DatabaseId, DownloadDate and CheckoutId identify where this copy came from
        /// and which checkout it belongs to.
        /// </summary>
        public string DatabaseName { get; set; } = null!;
        public DateTime DownloadDate { get; set; }
        public int DatabaseId { get; set; }
        public int Id { get; set; }
        public int CheckoutId { get; set; }
        public string ScheduleName { get; set; } = null!;
        public string Name { get; set; } = null!;
        /// <summary>
        /// The schedule id here is a nullable long, whereas VisitRecordResponse uses a non-nullable
        /// int.
        /// </summary>
        public long? MonitoringScheduleId { get; set; }
        public string? Comment { get; set; }
        public DateTime? PlannedDate { get; set; }
        public DateTime? ActualVisitDate { get; set; }
        public double? PercentageComplete { get; set; }
        public double FieldPercentageComplete { get; set; }
        public DateTime? NextDate { get; set; }
        public DateTime? MinDate { get; set; }
        public DateTime? MaxDate { get; set; }
        public bool? SampleReference { get; set; }
        public bool AutomaticSampleRefs { get; set; }
        public bool? ExpectedAllSampleTypes { get; set; }
        /// <summary>
        /// Culture, language and the decimal and thousand separators are plain strings, and
        /// TreatCommasAsDecimals is a three-state bool.
        /// </summary>
        public string? Culture { get; set; }
        public string? Lang { get; set; }
        public string DecimalValue { get; set; } = null!;
        public string Thousand { get; set; } = null!;
        public bool? TreatCommasAsDecimals { get; set; }
        public int SourceId { get; set; }
        public bool ShouldCheckIn { get; set; }
        public bool ShowHistoricTrend { get; set; }
        public bool HasBeenCompleted { get; set; }
        public bool? IsManageTestCosts { get; set; }
        public bool? IsManageSuites { get; set; }
        public bool? IsManualVariables { get; set; }
        public bool? IsSampleTemplateMode { get; set; }
        public bool IsMicroManaged { get; set; }
        public bool AdHoc { get; set; }
        public bool IsAdHocQaQcEnabled { get; set; }
        public bool IsAdHocSamplingEnabled { get; set; }
        /// <summary>
        /// These nested sequences are nullable with no initializer, so they start null rather than
        /// empty.
        /// </summary>
        public IEnumerable<VisitSamplePointResponse>? VisitData { get; set; }
        public IEnumerable<FieldSampleTypeResponse>? SampleTypes { get; set; }
        public IEnumerable<QAQCSampleTypeResponse>? QaQcTypes { get; set; }
        public IEnumerable<KeyValuePair<int, string>>? Sources { get; set; }
        public IEnumerable<VisitSamplePointResponse>? AdhocSamplePoints { get; set; }
        public IEnumerable<FieldSampleTypeResponse>? AdhocSampleTypes { get; set; }
        public IEnumerable<VisitSampleTemplateResponse>? AdhocSampleTemplates { get; set; }
        public string StatusName { get; set; } = null!;
        public int StatusId { get; set; }
        /// <summary>
        /// Being virtual, this flag can be overridden by a derived response type.
        /// </summary>
        public virtual bool IsCompletenessCheckerVisit { get; set; }
        public int MaxImageWidthOrHeight { get; set; }
        public IEnumerable<VisitSampleTemplateResponse>? LabOnlyTemplates { get; set; }
        public bool CanComplete { get; set; }
        public IEnumerable<string>? FieldReportAttachments { get; set; }
    }
}
