/*
 * Stores and reads each user's homepage favourites. It uses LINQ over tblUserHomepageFavourites
 * for sharing and approval, and stored procedures for listing, adding, updating and deleting.
 * Sharing copies the owner's row to each target user with bApproved false. Those pending rows are
 * later accepted, which sets the flag to true, or rejected, which removes them, either by database
 * and selection or all at once by sharer. GetUnapprovedShared groups the pending rows by sharer
 * for display. Several methods wrap synchronous EF work in AsyncHelper.Async over the context
 * passed to BaseRepository.
 */
using RENBEBEX.BOL.ClientData.HomeAndFavourites;
using RENBEBEX.BOL.ClientData.Selections;
using RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins;
using RENBEBEX.BOL.Domain.Favourites;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories
{
    public class FavouriteRepository : BaseRepository, IFavouriteRepository
    {
        public FavouriteRepository(Lazy<GatewayContext> context) : base(context)
        {

        }

        /// <summary>
        /// Returns the ids of users whose membership is approved and who hold a row for this
        /// database and selection. There is no bApproved filter, so pending shares count as well.
        /// </summary>
        public Task<IEnumerable<Guid>> GetUsersWithAccessAsync(int databaseId, int selectionId)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.tblUserHomepageFavourites.Include("tblMembershipUser").Where(f => f.aspnet_Users.aspnet_Membership.IsApproved && f.lDatabaseID == databaseId && f.lSelectionID == selectionId).Select(x => x.UserId).ToList();
            });
        }

        /// <summary>
        /// A user, database and selection together identify one favourite; null is returned when
        /// the user has none.
        /// </summary>
        public Task<tblUserHomepageFavourite> GetFavouriteAsync(Guid owningUserId, int databaseId, int selectionId)
        {
            return Context.tblUserHomepageFavourites.Where(f => f.UserId == owningUserId && f.lDatabaseID == databaseId && f.lSelectionID == selectionId).FirstOrDefaultAsync();
        }

        public IEnumerable<sproc_GetFavouritesForUser_Result> GetForUser(Guid userId)
        {
            return Context.sproc_GetFavouritesForUser(userId).Select(fav => fav).ToList();
        }

        /// <summary>
        /// Copies the owner's favourite to every user in userIds as a pending share, with a null
        /// sort order and UserIdSharedBy set to the owner. An empty userIds writes nothing.
        /// </summary>
        public async Task ShareWithUsersAsync(Guid owningUserId, int databaseId, int selectionId, IEnumerable<Guid> userIds)
        {
            var favourite = await GetFavouriteAsync(owningUserId, databaseId, selectionId).ConfigureAwait(false);

            // Only a user who holds the favourite may share it; otherwise this throws before any
            // row is written.
            if (favourite == null)
            {
                throw new UnauthorizedAccessException("User does not own favourite");
            }

            await AsyncHelper.Async(() =>
            {
                foreach (var userId in userIds)
                {
                    var share = new tblUserHomepageFavourite()
                    {
                        bApproved = false,
                        lDatabaseID = favourite.lDatabaseID,
                        lSelectionID = favourite.lSelectionID,
                        lSortOrder = null,
                        sBackgroundColor = favourite.sBackgroundColor,
                        sDatabaseName = favourite.sDatabaseName,
                        sDescription = favourite.sDescription,
                        sIcon = favourite.sIcon,
                        sSelectionDisplayName = favourite.sSelectionDisplayName,
                        sWidth = favourite.sWidth,
                        UserId = userId,
                        UserIdSharedBy = owningUserId
                    };
                    Context.tblUserHomepageFavourites.Add(share);
                    // Saving inside the loop commits each share on its own, so a failure part way
                    // leaves the earlier shares saved.
                    Context.SaveChanges();
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Approves every pending share sent by userFrom to userId, then saves all the changes
        /// together in one call.
        /// </summary>
        public void AcceptAll(Guid userFrom, Guid userId)
        {
            foreach (var output in Context.tblUserHomepageFavourites.Where(
                x => x.UserId == userId
                && x.UserIdSharedBy == userFrom
                && x.bApproved == false)
            )
            {
                output.bApproved = true;
            }
            Context.SaveChanges();
        }

        /// <summary>
        /// Deletes the pending shares from userFrom to userId; favourites already approved are
        /// kept.
        /// </summary>
        public void RejectAll(Guid userFrom, Guid userId)
        {
            var output = Context.tblUserHomepageFavourites.Where(x => x.UserId == userId
                && x.UserIdSharedBy == userFrom
                && x.bApproved == false);

            Context.tblUserHomepageFavourites.RemoveRange(output);
            Context.SaveChanges();
        }

        /// <summary>
        /// Approves the pending copy of one database and selection for userId, whoever shared it.
        /// </summary>
        public void Accept(int databaseId, int selectionId, Guid userId)
        {
            foreach (var output in Context.tblUserHomepageFavourites.Where(
                x => x.UserId == userId
                && x.lDatabaseID == databaseId
                && x.lSelectionID == selectionId
                && x.bApproved == false))
            {
                output.bApproved = true;
            }
            Context.SaveChanges();
        }

        public void Reject(int databaseId, int selectionId, Guid userId)
        {
            var output = Context.tblUserHomepageFavourites.Where(x => x.UserId == userId
                && x.lDatabaseID == databaseId
                && x.lSelectionID == selectionId
                && x.bApproved == false);

            Context.tblUserHomepageFavourites.RemoveRange(output);
            Context.SaveChanges();
        }

        /// <summary>
        /// Returns the integer result of the add stored procedure unchanged.
        /// </summary>
        public int Add(Guid userId, Favourite favourite)
        {
            return Context.sproc_AddFavouritesForUser(userId, favourite.DatabaseId, favourite.SelectionId, favourite.SelectionDisplayName, favourite.DatabaseName, favourite.BackgroundColor, favourite.Description, favourite.Icon, favourite.Width);
        }

        public void Update(Guid userId, Favourite favourite)
        {
            Context.sproc_UpdateFavouritesForUser(userId, favourite.DatabaseId, favourite.SelectionId, favourite.SelectionDisplayName, favourite.BackgroundColor, favourite.Description, favourite.Icon, favourite.Width);
        }

        /// <summary>
        /// Builds one group per sharer, each holding that sharer's pending items. For example,
        /// pending rows from A, B, A give two groups: A with two items and B with one.
        /// </summary>
        public IEnumerable<UnapprovedSharedFavourites> GetUnapprovedShared(Guid userId)
        {
            var output = new List<UnapprovedSharedFavourites>();
            foreach (var uf in Context.tblUserHomepageFavourites.Where(f => f.UserId == userId).Where(f => f.bApproved == false).ToList())
            {
                int? count = null;
                if (output.Any())
                {
                    // count ends up holding the index of the existing group for this sharer, or
                    // stays null when none matches.
                    for (var i = 0; i <= output.Count - 1; i++)
                    {
                        // A group whose sharedBy is null, because no user with that id was found,
                        // never matches, so each such row opens a new group.
                        if (output[i] != null && output[i].sharedBy != null)
                        {
                            var sharedByItem = output[i].sharedBy.id;
                            var userIdSharedBy = uf.UserIdSharedBy;
                            if (userIdSharedBy == sharedByItem)
                            {
                                count = i;
                                break;
                            }
                        }
                    }
                }

                if (count == null)
                {
                    var fav = new UnapprovedSharedFavourites();
                    // A separate GatewayUserRepository is opened and disposed for each new sharer.
                    using (var userRepo = new RENBEBEX.BOL.EF_Repositories.GatewayUserRepository())
                    {
                        fav.sharedBy = userRepo.GetAll().Where(u => u.UserId == uf.UserIdSharedBy).Select(u => new User() { id = u.UserId, name = u.UserName }).FirstOrDefault();
                        output.Add(fav);
                    }

                    count = output.Count - 1;
                    output[count.Value].sharedItems = new List<UserFavourite>();
                }

                output[count.Value].sharedItems.Add(new UserFavourite()
                {
                    lDatabaseID = uf.lDatabaseID,
                    lSelectionID = uf.lSelectionID,
                    sBackgroundColor = uf.sBackgroundColor,
                    sDatabaseName = uf.sDatabaseName,
                    sDescription = uf.sDescription,
                    sIcon = uf.sIcon,
                    sSelectionDisplayName = uf.sSelectionDisplayName,
                    sWidth = uf.sWidth
                });
            }

            return output;
        }

        public void DeleteFavourite(Guid userId, int databaseId, int selectionId)
        {
            Context.sproc_DeleteFavouritesForUser(userId, databaseId, selectionId);
        }

        /// <summary>
        /// Gives each listed favourite a sort order equal to its position, starting at 0; for X, Y,
        /// Z the orders are 0, 1, 2.
        /// </summary>
        public void UpdateOrder(Guid userId, IEnumerable<Favourite> favOrder)
        {
            var sortOrder = 0;
            foreach (var f in favOrder)
            {
                var dbID = f.DatabaseId;
                var selID = f.SelectionId;
                // First throws when a listed favourite is missing for this user. That happens
                // before SaveChanges, so no order is stored.
                Context.tblUserHomepageFavourites.Where(file => file.UserId == userId && file.lDatabaseID == dbID && file.lSelectionID == selID).First().lSortOrder = sortOrder++;
            }
            Context.SaveChanges();
        }
    }
}
