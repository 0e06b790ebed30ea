using RENBEBEX.BOL.Domain.Visits;
using RENBEBEX.PrinoNex.Models.Api.Request.Samples;
using RENBEBEX.PrinoNex.Models.Api.Request.SampleType;
using RENBEBEX.PrinoNex.Models.Api.Response;
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Visit
{
    /// <summary>
    /// Represents a request for a visit.
    /// </summary>
    public class VisitRequest
    {

        /// <summary>
        /// A parameterless constructor is kept so serializers can create the object before filling
        /// in its members.
        /// </summary>
        public VisitRequest() // Default constructor for deserialization
        {
        }

        /// <summary>
        /// Gets the name to be displayed for the database.
        /// </summary>
        public string DatabaseName { get; set; }

        /// <summary>
        /// Gets the date the visit was downloaded.
        /// </summary>
        public DateTime DownloadDate { get; set; }

        /// <summary>
        /// Gets the database id
        /// </summary>
        public int DatabaseId { get; set; }

        /// <summary>
        /// Gets the id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets the chcekout id
        /// </summary>
        public int CheckoutId { get; set; }

        /// <summary>
        /// Gets the name of the monitoring schedule.
        /// </summary>
        public string ScheduleName { get; set; }

        /// <summary>
        /// Gets the visit name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the monitoring schedule identifier.
        /// </summary>
        public long? MonitoringScheduleId { get; set; }

        /// <summary>
        /// Gets the comment.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Gets the next visit date.
        /// </summary>
        public DateTime? PlannedDate { get; set; }

        /// <summary>
        /// Gets the actual visit date as visit date is pre-determined
        /// </summary>
        public DateTime? ActualVisitDate { get; set; }

        /// <summary>
        /// Gets the percentage complete for the visit
        /// </summary>
        public double? PercentageComplete { get; set; }

        /// <summary>
        /// Gets the field percentage complete for the visit
        /// </summary>
        public double FieldPercentageComplete { get; set; }

        /// <summary>
        /// Gets the next date the visit can occur
        /// </summary>
        public DateTime? NextDate { get; set; }

        /// <summary>
        /// Gets the Minimum date the visit is allowed to occur
        /// </summary>
        public DateTime? MinDate { get; set; }

        /// <summary>
        /// Gets the Max date the visit must occur
        /// </summary>
        public DateTime? MaxDate { get; set; }

        /// <summary>
        /// Gets whether the visit has sample refs
        /// </summary>
        public bool? SampleReference { get; set; }

        /// <summary>
        /// Gets whether the visit has automatic sample refs
        /// </summary>
        public bool AutomaticSampleRefs { get; set; }

        /// <summary>
        /// Gets a value indicating whether all sample types are expected.
        /// </summary>
        public bool? ExpectedAllSampleTypes { get; set; }

        /// <summary>
        /// Gets the culture of the field requester
        /// </summary>
        public string Culture { get; set; }

        /// <summary>
        /// Gets the language of the viewer
        /// </summary>
        public string Lang { get; set; }

        /// <summary>
        /// Gets the value used as a decimal
        /// </summary>
        public string DecimalValue { get; set; }

        /// <summary>
        /// Gets the value used to represent 1000 or more
        /// </summary>
        public string Thousand { get; set; }

        /// <summary>
        /// Gets whether Renbebex or device is treating commas as a decimal.
        /// </summary>
        public bool? TreatCommasAsDecimals { get; set; }

        /// <summary>
        /// Gets Monitoring Schedule or Checkpoint Source.
        /// </summary>
        public int SourceId { get; set; }

        /// <summary>
        /// Gets whether the visit needs to be checked in.
        /// </summary>
        public bool ShouldCheckIn { get; set; }

        /// <summary>
        /// Gets whether the visit needs to be provide historic trend or not.
        /// </summary>
        public bool ShowHistoricTrend { get; set; }

        /// <summary>
        /// Gets whether the visit has been completed.
        /// </summary>
        public bool HasBeenCompleted { get; set; }

        /// <summary>
        /// Gets whether the visit is a completeness checker visit.
        /// </summary>
        public virtual bool IsCompletenessCheckerVisit { get; set; }

        /// <summary>
        /// Gets whether we are managing test costs.
        /// </summary>
        public bool? IsManageTestCosts { get; set; }

        /// <summary>
        /// Gets whether we are managing suites.
        /// </summary>
        public bool? IsManageSuites { get; set; }

        /// <summary>
        /// Gets whether we are using manual variables.
        /// </summary>
        public bool? IsManualVariables { get; set; }

        /// <summary>
        /// Gets whether the visit is in sample template mode.
        /// </summary>
        public bool? IsSampleTemplateMode { get; set; }

        /// <summary>
        /// Holds whether the visit is micro-managed. Micro-managed groups are carried in
        /// GroupedData, and VisitData holds the ungrouped sample point data.
        /// </summary>
        public bool IsMicroManaged { get; set; }

        /// <summary>
        /// Gets whether the visit adhoc.
        /// </summary>
        public bool AdHoc { get; set; }

        /// <summary>
        /// Gets whether Ad-Hoc QaQc samples are enabled.
        /// </summary>
        public bool IsAdHocQaQcEnabled { get; set; }

        /// <summary>
        /// Gets whether Ad-Hoc sampling is enabled.
        /// </summary>
        public bool IsAdHocSamplingEnabled { get; set; }

        /// <summary>
        /// Gets grouped data for micromanaged groups.
        /// </summary>
        public IEnumerable<MicroManagedGroupRequest> GroupedData { get; set; }

        /// <summary>
        /// Sample point rows of the visit, each with its samples. GroupedData holds the same kind
        /// of rows grouped for micro-managed visits.
        /// </summary>
        public IEnumerable<VisitSamplePointRequest> VisitData { get; set; }

        /// <summary>
        /// Gets the sample types.
        /// </summary>
        public IEnumerable<FieldSampleTypeRequest> SampleTypes { get; set; }

        /// <summary>
        /// Gets the quality samples.
        /// </summary>
        public IEnumerable<QaQcSampleTypeRequest> QaQcTypes { get; set; }

        /// <summary>
        /// Gets the sources.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> Sources { get; set; }

        /// <summary>
        /// Gets the Ad-Hoc sample points.
        /// </summary>
        public IEnumerable<VisitSamplePointRequest> AdhocSamplePoints { get; set; }

        /// <summary>
        /// Gets the Ad-Hoc sample types.
        /// </summary>
        public IEnumerable<FieldSampleTypeRequest> AdhocSampleTypes { get; set; }

        /// <summary>
        /// Gets the Ad-Hoc sample templates.
        /// </summary>
        public IEnumerable<VisitSampleTemplateRequest> AdhocSampleTemplates { get; set; }

        /// <summary>
        /// Gets the status name e.g Planned
        /// </summary>
        public string StatusName { get; set; }

        /// <summary>
        /// Gets the status id e.g 1
        /// </summary>
        public int StatusId { get; set; }
    }
}
