/*
 * Groups the favourites one user has shared, pairing the sharing User with a list of UserFavourite
 * entries.
 */
using RENBEBEX.BOL.ClientData.Selections;
using RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins;
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.HomeAndFavourites
{
    public class UnapprovedSharedFavourites
    {
        public User sharedBy { get; set; }
        public List<UserFavourite> sharedItems { get; set; }
    }
}
