/*
 * Data holder for a saved favourite tied to a database id and a selection id, with colour, icon
 * and text.
 */
namespace RENBEBEX.BOL.Domain.Favourites
{
    public class Favourite
    {
        public string BackgroundColour { get; set; }
        public string Description { get; set; }
        public int Id { get; set; }
        public string Icon { get; set; }
        public string SelectionDisplayName { get; set; }
        public int DatabaseId { get; set; }
        public int SelectionId { get; set; }
    }
}
