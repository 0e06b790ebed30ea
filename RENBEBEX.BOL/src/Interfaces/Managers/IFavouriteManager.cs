/*
 * Asynchronously lists the gateway users that a favourite selection in one database can be shared
 * with, given the caller's UserPrincipalities.
 */
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers
{
	public interface IFavouriteManager
	{
		Task<IEnumerable<GatewayUser>> GetUsersFavouriteCanBeSharedWithAsync(UserPrincipalities userPrincipalities, int databaseId, int selectionId);
	}
}
