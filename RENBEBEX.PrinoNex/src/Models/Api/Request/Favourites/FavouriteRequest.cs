/*
 * Favourite entry pointing at a selection within a database, with display name, background colour,
 * description and icon strings.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Favourites
{
    public class FavouriteRequest
    {
        public int Id { get; set; }
        public string SelectionDisplayName { get; set; }
        public int DatabaseId { get; set; }
        public int SelectionId { get; set; }
        public string BackgroundColour { get; set; }
        public string Description { get; set; }
        public string Icon { get; set; }
    }
}
