/*
 * Single-column result that returns the id of the favourite just added.
 */
namespace RENBEBEX.DAL.Gateway.SprocResults.Favourites
{
    public class AddFavouriteResult
    {
        public int lUserHomepageFavouriteId { get; set; }
    }
}
