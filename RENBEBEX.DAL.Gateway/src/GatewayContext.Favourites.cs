/*
 * Home page favourites for a user: reads, adds, updates and deletes go through four procedures,
 * each taking the user id first. The two result shapes are registered here and marked keyless by
 * BuildFavouritesModel, which OnModelCreating calls.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.DAL.Gateway.Results.Favourites;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace RENBEBEX.DAL.Gateway
{
    public partial class GatewayContext
    {
        #region Favourites

        #endregion


        #region Results

        public DbSet<GetFavouritesForUserResult> Sproc_GetFavouritesForUser_Results { get; set; }
        public DbSet<AddFavouriteResult> AddFavouriteResults { get; set; }

        #endregion


        #region Functions


        #endregion


        #region Sprocs

        /// <summary>
        /// The user id is sent with the favourite id, both positionally.
        /// </summary>
        public void DeleteFavourite(Guid userId, int favouriteId)
        {
            Database.ExecuteSqlRaw("dbo.sproc_DeleteFavouritesForUser @p0, @p1", userId, favouriteId);
        }
        public IEnumerable<GetFavouritesForUserResult> GetFavouritesForUser(Guid userId)
        {
            return Sproc_GetFavouritesForUser_Results
                .FromSqlRaw("dbo.sproc_GetFavouritesForUser @p0", userId)
                .ToList();
        }

        /// <summary>
        /// Takes the same seven values as AddFavourite, in the same order, but returns nothing.
        /// </summary>
        public void UpdateFavourite(Guid userId, int databaseId, int selectionId, string selectionDisplayName, string backgroundColour, string description, string icon)
        {
            Database.ExecuteSqlRaw("dbo.sproc_UpdateFavouritesForUser @p0, @p1, @p2, @p3, @p4, @p5, @p6", userId, databaseId, selectionId, selectionDisplayName, backgroundColour, description, icon);
        }

        public int AddFavourite(Guid userId, int databaseId, int selectionId, string selectionDisplayName, string backgroundColour, string description, string icon)
        {
            var items = AddFavouriteResults
                .FromSqlRaw("dbo.sproc_AddFavouritesForUser @p0, @p1, @p2, @p3, @p4, @p5, @p6", userId, databaseId, selectionId, selectionDisplayName, backgroundColour, description, icon)
                .ToList();

            var item = items.FirstOrDefault();

            if (item != null)
                return item.lUserHomepageFavouriteId;
            return 0;
        }

        #endregion


        #region Commands
        #endregion


        #region Result Sets
        #endregion

        private void BuildFavouritesModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<GetFavouritesForUserResult>().HasNoKey();
            modelBuilder.Entity<AddFavouriteResult>().HasNoKey();
        }

    }

}
