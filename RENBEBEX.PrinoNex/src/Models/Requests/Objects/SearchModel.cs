/*
 * Holds the text of a search query and an optional object type id filter.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Objects;

public class SearchModel {
	public string query { get; set; }
	public int? objectTypeId { get; set; }
}
