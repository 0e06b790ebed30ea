using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.SampleTypes;
using RENBEBEX.BOL.Services.Calendars;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules.Visits
{
    /// <summary>
    /// A visit as sent to a device for field work.
    /// </summary>
    public class Visit
    {
        /// <summary>
        /// StatusName is worked out once, while the object is still being built, so properties set
        /// afterwards do not change it. GetStatusCode receives an object whose properties are all
        /// still defaults; a subclass such as CompletenessSummary already returns its overridden
        /// values at this point.
        /// </summary>
        public Visit()
        {
            this.StatusName = "CalStatus_" + CalendarEventStatusService.GetStatusCode(this);
        }

        public string DatabaseName { get; set; }

        public DateTime DownloadDate { get; set; }

        public int DatabaseId { get; set; }

        public int Id { get; set; }

        public int CheckoutId { get; set; }

        public string ScheduleName { get; set; }

        public string Name { get; set; }

        public int? MonitoringScheduleId { get; set; }

        public string Comment { get; set; }

        public DateTime? OriginalPlannedDate { get; set; }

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

        public string Culture { get; set; }

        public string Lang { get; set; }

        public string DecimalValue { get; set; }

        public string Thousand { get; set; }

        public bool? TreatCommasAsDecimals { get; set; }

        public int SourceId { get; set; }


        /// <summary>
        /// Determine if the back end thinks that we should have checked in.
        /// This will be used as a safety net to repeat the check-in call if needed.
        /// </summary>
        public bool ShouldCheckIn { get; set; }

        /// <summary>
        /// Determine if this visit is currently being viewed in historic mode
        /// </summary>
        public bool ShowHistoricTrend { get; set; }

        /// <summary>
        /// Determine if this visit has been completed
        /// </summary>
        public bool HasBeenCompleted { get; set; }

        /// <summary>
        /// Determine if a field report needs to be sent
        /// </summary>
        public bool SendFieldReport { get; set; }

        /// <summary>
        /// Determine if the visit needs to be managed for test costs.
        /// </summary>
        public bool? IsManageTestCosts { get; set; }

        /// <summary>
        /// Determine if the visit needs to be managed for suites.
        /// </summary>
        public bool? IsManageSuites { get; set; }

        /// <summary>
        /// Determine if the visit will be a manual visit.
        /// </summary>
        public bool? IsManualVariables { get; set; }

        /// <summary>
        /// Werther to use a full visit or only a subset od variables from a template.
        /// </summary>
        public bool? IsSampleTemplateMode { get; set; }

        /// <summary>
        /// Determine if the visit is micromanaged
        /// </summary>
        public bool IsMicroManaged { get; set; }

        /// <summary>
        /// Determine if the visit was an adhoc
        /// </summary>
        public bool AdHoc { get; set; }

        /// <summary>
        /// Determine if qa/qc is available
        /// </summary>
        public bool IsAdHocQaQcEnabled { get; set; }

        /// <summary>
        /// Determine if sampling (locations and types) are available
        /// </summary>
        public bool IsAdHocSamplingEnabled { get; set; }

        /// <summary>
        /// The list of sample points.
        /// </summary>
        public IEnumerable<VisitSamplePoint> VisitData { get; set; }

        /// <summary>
        /// Determine the list of sample types
        /// </summary>
        public IEnumerable<FieldSampleType> SampleTypes { get; set; }

        /// <summary>
        /// Determine the listof qa/qc types
        /// </summary>
        public IEnumerable<QacSampleType> QaQcTypes { get; set; }

        /// <summary>
        /// Determine a list of wiki and link sources
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> Sources { get; set; }

        /// <summary>
        /// Determine the list of adhoc sample points
        /// </summary>
        public IEnumerable<VisitSamplePoint> AdhocSamplePoints { get; set; }

        /// <summary>
        /// Determine the list of adhoc sample types
        /// </summary>
        public IEnumerable<FieldSampleType> AdhocSampleTypes { get; set; }

        /// <summary>
        /// Determine the list of adhoc sample templates
        /// </summary>
        public IEnumerable<VisitSampleTemplate> AdhocSampleTemplates { get; set; }

        /// <summary>
        /// Set by the constructor; set it again by hand if the status-related fields change.
        /// </summary>
        public string StatusName { get; set; }

        public int StatusId { get; set; }

        /// <summary>
        /// Virtual so that CompletenessSummary can always return true.
        /// </summary>
        public virtual bool IsCompletenessCheckerVisit { get; set; }

        /// <summary>
        /// A single limit that applies to both width and height.
        /// </summary>
        public int MaxImageWidthOrHeight { get; set; }

        public IEnumerable<VisitSampleTemplate> LabOnlyTemplates { get; set; }

        public bool CanComplete { get; set; }

        public IEnumerable<string> FieldReportAttachments { get; set; }
    }
}
