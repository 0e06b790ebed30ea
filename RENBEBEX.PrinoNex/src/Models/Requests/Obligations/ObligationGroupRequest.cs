/*
 * Names an obligation group and lists the obligation ids it holds.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Obligations;

public class ObligationGroupRequest {
	public int Id { get; set; }
	public string Name { get; set; }
	public ICollection<int> Obligations { get; set; }
}
