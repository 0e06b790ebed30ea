/*
 * Extends FavouriteRequest with the ids of the users a favourite is shared with.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.PrinoNex.Models.Requests.Favourites;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Favourites
{

    public class ShareFavouriteRequest : FavouriteRequest
    {
        public IEnumerable<Guid> UserIds { get; set; }
    }

}
