/*
 * Defines the request shape of a field visit and its nested parts, with VisitRequest as the root.
 * The root holds sample point data both flat in VisitData and grouped in GroupedData, where each
 * MicroManagedGroupRequest has its own VisitData. Sample types, QA/QC types, ad hoc sample points,
 * ad hoc types and templates, and source pairs hang off the same root.
 * VariableValidationDetailRequest pairs a VariableValidationRequest with its
 * ThresholdVisitRuleRequest list.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.MonitoringSchedules;

using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

public class CoordinateRequest {
	public double Latitude { get; set; }
	public double Longitude { get; set; }
}
public class MicroManagedGroupRequest {
	public bool Assigned { get; set; }
	public DateTime? Date { get; set; }
	public IEnumerable<VisitSamplePointRequest> VisitData { get; set; }
}
/// <summary>
/// Carries both a nullable SamplePointId and a nested SamplePoint; nothing here keeps the two in
/// step.
/// </summary>
public class QaQcSampleTypeRequest {
	public int Id { get; set; }
	public string Name { get; set; }
	public int RuleId { get; set; }
	public int? SamplePointId { get; set; }
	public VisitSamplePointRequest SamplePoint { get; set; }
}
/// <summary>
/// Each reading comes both as text and as a nullable double. The physical and expected limits are
/// separate nullable pairs.
/// </summary>
public class VariableValidationRequest {
	public int? SamplePointId { get; set; }
	public int? VariableId { get; set; }
	public double? PhysicalMin { get; set; }
	public double? PhysicalMax { get; set; }
	public double? LastReadingValue { get; set; }
	public string LastReading { get; set; }
	public double? NextReadingValue { get; set; }
	public string NextReading { get; set; }
	public double? MinExpected { get; set; }
	public double? MaxExpected { get; set; }
}
public class FieldSampleTypeRequest {
	public int RuleId { get; set; }
	public int Id { get; set; }
	public string Name { get; set; }
	public string Description { get; set; }
	public DateTime DateChanged { get; set; }
}
public class PreviousReadingRequest {
	public DateTime Date { get; set; }
	public string Value { get; set; }
}
/// <summary>
/// The limits are nullable decimals, so a rule may have only a lower bound, only an upper bound, or
/// no bound.
/// </summary>
public class ThresholdVisitRuleRequest {
	public decimal? LowerLimit { get; set; }
	public decimal? UpperLimit { get; set; }
	public string LevelName { get; set; }
	public string LevelType { get; set; }
	public int LevelImportance { get; set; }
	public string ThresholdName { get; set; }
	public string RuleName { get; set; }
}
public class VariableValidationDetailRequest {
	public VariableValidationRequest Value { get; set; }
	public IEnumerable<ThresholdVisitRuleRequest> Thresholds { get; set; }
}
public class VisitFileRequest {
	public int ObjectId { get; set; }
	public string FileName { get; set; }
	public string File { get; set; }
	public string Type { get; set; }
	public DateTime LastModified { get; set; }
}
/// <summary>
/// Root of a visit. The constructor sets nothing, so every collection is null until it is assigned.
/// </summary>
public class VisitRequest {
	public VisitRequest() {
	}

	public string DatabaseName { get; set; }
	public DateTime DownloadDate { get; set; }
	public int DatabaseId { get; set; }
	public int Id { get; set; }
	public int CheckoutId { get; set; }
	public string ScheduleName { get; set; }
	public string Name { get; set; }
	/// <summary>
	/// MonitoringScheduleId is a nullable long here, while the other requests use int schedule ids.
	/// </summary>
	public long? MonitoringScheduleId { get; set; }
	public string Comment { get; set; }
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
	/// <summary>
	/// Number formatting arrives as text settings plus a nullable TreatCommasAsDecimals flag.
	/// </summary>
	public string DecimalValue { get; set; }
	public string Thousand { get; set; }
	public bool? TreatCommasAsDecimals { get; set; }
	public int SourceId { get; set; }
	public bool ShouldCheckIn { get; set; }
	public bool ShowHistoricTrend { get; set; }
	public bool HasBeenCompleted { get; set; }
	public bool SendFieldReport { get; set; }
	public bool? IsManageTestCosts { get; set; }
	public bool? IsManageSuites { get; set; }
	public bool? IsManualVariables { get; set; }
	public bool? IsSampleTemplateMode { get; set; }
	public bool IsMicroManaged { get; set; }
	public bool AdHoc { get; set; }
	public bool IsAdHocQaQcEnabled { get; set; }
	public bool IsAdHocSamplingEnabled { get; set; }
	public IEnumerable<MicroManagedGroupRequest> GroupedData { get; set; }
	public IEnumerable<VisitSamplePointRequest> VisitData { get; set; }
	public IEnumerable<FieldSampleTypeRequest> SampleTypes { get; set; }
	public IEnumerable<QaQcSampleTypeRequest> QaQcTypes { get; set; }
	public IEnumerable<KeyValuePair<int, string>> Sources { get; set; }
	public IEnumerable<VisitSamplePointRequest> AdhocSamplePoints { get; set; }
	public IEnumerable<FieldSampleTypeRequest> AdhocSampleTypes { get; set; }
	public IEnumerable<VisitSampleTemplateRequest> AdhocSampleTemplates { get; set; }
	public string StatusName { get; set; }
	public int StatusId { get; set; }
	/// <summary>
	/// Virtual, so a subclass may override how this flag is stored or computed.
	/// </summary>
	public virtual bool IsCompletenessCheckerVisit { get; set; }
}
