/*
 * Describes one favourite selection; its display name and background colour start as null despite
 * non-nullable types.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Favourites;

public class FavouriteResponse
{
    public int Id { get; set; }
    public string SelectionDisplayName { get; set; } = null!;
    public int DatabaseId { get; set; }
    public int SelectionId { get; set; }
    public string BackgroundColour { get; set; } = null!;
    public string? Description { get; set; }
    public string? Icon { get; set; }
}
