/*
 * Request to add a favourite for a selection in a database, carrying both ids and display names
 * plus colour, icon, width and description.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Favourites
{
    public class AddFavouriteRequest
    {
        public string DatabaseName { get; set; }
        public string SelectionDisplayName { get; set; }
        public int DatabaseID { get; set; }
        public int SelectionID { get; set; }
        public string BackgroundColor { get; set; }
        public string Description { get; set; }
        public string Icon { get; set; }
        public string Width { get; set; }
        
    }
}
