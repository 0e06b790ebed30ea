/*
 * Describes an obligation condition with its links to other records, its user-defined values and
 * its documents. The optional type, contact, selection, dashboard and UDF group ids are nullable,
 * while ObligationId is a plain int.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Obligations;

using RENBEBEX.PrinoNex.Models.Requests.UserDefinedFields;

public class ObligationConditionRequest {
	public int Id { get; set; }
	public string Name { get; set; }
	public string Comment { get; set; }
	public int? TypeId { get; set; }
	public int? ResponsibleContact { get; set; }
	public int? SelectionId { get; set; }
	public int? DashboardId { get; set; }
	public int ObligationId { get; set; }
	/// <summary>
	/// These link lists have no setter and start empty, so ids are added to them. DocumentIds alone
	/// is settable and may be null.
	/// </summary>
	public ICollection<int> ThresholdRuleIds { get; } = new List<int>();
	public ICollection<int> MonitoringScheduleIds { get; } = new List<int>();
	public ICollection<int> CompletenessCheckerIds { get; } = new List<int>();
	public ICollection<int> ScheduledTaskIds { get; } = new List<int>();
	public ICollection<int> ActionPlanIds { get; } = new List<int>();
	public int? UdfGroupId { get; set; }
	public ICollection<UdfValueRequest> UserDefinedValues { get; } = new List<UdfValueRequest>();
	public bool IsSignificant { get; set; }
	public bool? IsCompliant { get; set; }
	public IEnumerable<int> DocumentIds { get; set; }
}
