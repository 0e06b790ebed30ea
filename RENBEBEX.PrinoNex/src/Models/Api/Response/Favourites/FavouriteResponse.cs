/*
 * Holds one favourite: the database and selection ids it refers to, a display name, and colour,
 * description and icon strings.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Favourites;

public class FavouriteResponse
{
    public int Id { get; set; }

    public string SelectionDisplayName { get; set; }

    public int DatabaseId { get; set; }

    public int SelectionId { get; set; }

    public string BackgroundColour { get; set; }

    public string Description { get; set; }

    public string Icon { get; set; }
}
