/*
 * Packages a visit for data entry. It holds the visit's ids and checkout id, schedule and database
 * names, dates, completion figures, sample points with nested samples, sample and QA/QC types, ad
 * hoc alternatives, and locale and number-format settings. Data nests as VisitData, then
 * VisitSamplePointResponse, then VisitSampleResponse, then VisitSampleTemplateResponse, then
 * VisitVariableResponse.
 */
using RENBEBEX.PrinoNex.Models.Enums;

namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class VisitResponse
    {
        public string DatabaseName { get; set; }

        public DateTime DownloadDate { get; set; }

        public int DatabaseId { get; set; }

        public int Id { get; set; }

        public int CheckoutId { get; set; }

        public string ScheduleName { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// This is a nullable long, while VisitRecordResponse types the same id as int.
        /// </summary>
        public long? MonitoringScheduleId { get; set; }

        public string Comment { get; set; }

        public DateTime? PlannedDate { get; set; }

        public DateTime? ActualVisitDate { get; set; }

        /// <summary>
        /// PercentageComplete may be null, while FieldPercentageComplete always has a value.
        /// </summary>
        public double? PercentageComplete { get; set; }

        public double FieldPercentageComplete { get; set; }

        public DateTime? NextDate { get; set; }

        public DateTime? MinDate { get; set; }

        public DateTime? MaxDate { get; set; }

        public IEnumerable<VisitSamplePointResponse> VisitData { get; set; }

        public IEnumerable<FieldSampleTypeResponse> SampleTypes { get; set; }

        public IEnumerable<QAQCSampleTypeResponse> QaQcTypes { get; set; }

        public bool? SampleReference { get; set; }

        public bool AutomaticSampleRefs { get; set; }

        public bool? ExpectedAllSampleTypes { get; set; }

        public string Culture { get; set; }

        public string Lang { get; set; }

        public IEnumerable<KeyValuePair<int, string>> Sources { get; set; }

        public int SourceId { get; set; }

        /// <summary>
        /// DecimalValue and Thousand are plain strings sent with Culture and Lang; because
        /// TreatCommasAsDecimals is nullable, null is distinct from false.
        /// </summary>
        public string DecimalValue { get; set; }

        public string Thousand { get; set; }

        public bool? TreatCommasAsDecimals { get; set; }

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
        /// The ad hoc collections use the same element types as VisitData and SampleTypes, plus
        /// templates.
        /// </summary>
        public IEnumerable<VisitSamplePointResponse> AdhocSamplePoints { get; set; }

        public IEnumerable<FieldSampleTypeResponse> AdhocSampleTypes { get; set; }

        public IEnumerable<VisitSampleTemplateResponse> AdhocSampleTemplates { get; set; }

        public string StatusName { get; set; }

        public int StatusId { get; set; }

        /// <summary>
        /// This is the only virtual property, so a derived type may override it.
        /// </summary>
        public virtual bool IsCompletenessCheckerVisit { get; set; }

        public int MaxImageWidthOrHeight { get; set; }
    }
}
