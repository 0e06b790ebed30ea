/*
 * One homepage favourite for a user, with the same columns as tblUserHomepageFavourite but without
 * the user id and the navigation property. The null! defaults only silence compiler warnings.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Favourites;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class GetFavouritesForUserResult {
    public int lUserHomepageFavouriteId { get; set; }

    public int lDatabaseId { get; set; }

    public int lSelectionId { get; set; }

    public string sSelectionDisplayName { get; set; } = null!;

    public string sBackgroundColor { get; set; } = null!;

    public string? sDescription { get; set; }

    public string? sIcon { get; set; }
}
