/*
 * Declares one asynchronous search that takes the caller, a query string and an optional
 * ObjectType, and returns SearchResult entries.
 */
using RENBEBEX.BOL.ClientData.Search;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Objects
{
	public interface ISearchManager
	{
		Task<IEnumerable<SearchResult>> SearchAsync(UserPrincipalities userPrincipalities, string query, ObjectType? objectType);
	}
}
