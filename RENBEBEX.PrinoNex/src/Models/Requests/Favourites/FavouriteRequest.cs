/*
 * Describes one favourite, which points at a selection by SelectionId within the database given by
 * DatabaseId, with its display text, colour and icon.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Favourites;

public class FavouriteRequest
{
	public int Id { get; set; }
	public string? SelectionDisplayName { get; set; }
	public int DatabaseId { get; set; }
	public int SelectionId { get; set; }
	public string? BackgroundColour { get; set; }
	public string? Description { get; set; }
	public string? Icon { get; set; }
}
