/*
 * Carries the check state of one batch, identified by Id, together with the ids of the documents
 * linked to it.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Batches;

public class BatchUpdateRequest
{
	public string? CheckedBy { get; set; }
	public DateTime? DateChecked { get; set; }
	public bool HasBeenChecked { get; set; }
	public int Id { get; set; }
	public IEnumerable<int> DocumentIds { get; } = new List<int>();
}
