/*
 * Stores users' homepage favourites, each found by owning user, database ID and selection ID,
 * together with their sharing to other users by Guid. Recipients accept or reject one shared
 * favourite, or all favourites from one sender. Unapproved shares can be listed per user.
 */
using RENBEBEX.BOL.ClientData.HomeAndFavourites;
using RENBEBEX.BOL.Domain.Favourites;
using RENBEBEX.DAL.Gateway;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway
{
	public interface IFavouriteRepository
	{
		/// <summary>
		/// The first three members are asynchronous; the rest run synchronously.
		/// </summary>
		Task<IEnumerable<Guid>> GetUsersWithAccessAsync(int databaseId, int selectionId);

		Task ShareWithUsersAsync(Guid owningUserId, int databaseId, int selectionId, IEnumerable<Guid> userIds);

		Task<tblUserHomepageFavourite> GetFavouriteAsync(Guid owningUserId, int databaseId, int selectionId);

		void AcceptAll(Guid userFrom, Guid userId);

		void RejectAll(Guid userFrom, Guid userId);

		void Accept(int databaseId, int selectionId, Guid userId);

		void Reject(int databaseId, int selectionId, Guid userId);

		/// <summary>
		/// Returns an int for the added favourite.
		/// </summary>
		int Add(Guid userId, Favourite favourite);

		IEnumerable<UnapprovedSharedFavourites> GetUnapprovedShared(Guid userId);

		void DeleteFavourite(Guid userId, int databaseId, int selectionId);

		void Update(Guid userId, Favourite favourite);

		/// <summary>
		/// Takes the favourites in their new order as one sequence.
		/// </summary>
		void UpdateOrder(Guid userId, IEnumerable<Favourite> favOrder);

		IEnumerable<sproc_GetFavouritesForUser_Result> GetForUser(Guid userId);
	}
}
