/*
 * Carries one value: the integer id of a user homepage favourite.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Favourites;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class AddFavouriteResult {
    public int lUserHomepageFavouriteId { get; set; }
}
