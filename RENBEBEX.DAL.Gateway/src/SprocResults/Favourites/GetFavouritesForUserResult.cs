/*
 * Row for one of a user's home page favourites. It repeats the columns of tblUserHomepageFavourite
 * except the user id.
 */
namespace RENBEBEX.DAL.Gateway.SprocResults.Favourites
{
    public class GetFavouritesForUserResult
    {
        public int lUserHomepageFavouriteId { get; set; }
        public int lDatabaseId { get; set; }
        public int lSelectionId { get; set; }
        public string sSelectionDisplayName { get; set; }
        public string sBackgroundColor { get; set; }
        public string sDescription { get; set; }
        public string sIcon { get; set; }
    }
}
