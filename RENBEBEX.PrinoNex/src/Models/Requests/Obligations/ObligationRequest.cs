/*
 * Describes an obligation with its type, issuing body, dates and links. ReviewDate and UdfGroupId
 * are nullable. The group, UDF value and document lists have no setter and start empty.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Obligations;

using RENBEBEX.PrinoNex.Models.Requests.UserDefinedFields;

public class ObligationRequest {

	public int Id { get; set; }
	public string Name { get; set; }
	public string Reference { get; set; }
	public int TypeId { get; set; }
	public int IssuingBodyId { get; set; }
	public DateTime IssueDate { get; set; }
	public DateTime? ReviewDate { get; set; }
	public string Comment { get; set; }
	public int? UdfGroupId { get; set; }
	public ICollection<int> GroupIds { get; } = new List<int>();
	public ICollection<UdfValueRequest> UserDefinedValues { get; } = new List<UdfValueRequest>();
	public IEnumerable<int> DocumentIds { get; } = new List<int>();
}
