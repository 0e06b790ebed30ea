/*
 * Declares filter support per database: checking for and getting the current filter rule, caching
 * and building mappings of user-defined field ids to names, turning id-name choices into filter
 * values, and resolving a type id to an input type and filter type pair.
 */
using System.Collections.Generic;
using Castle.DynamicLinqQueryBuilder;
using RENBEBEX.BOL.Domain.Enums.Filters;
using RENBEBEX.BOL.Domain.Filters;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.PrinoNex.Interfaces.Services
{
	public interface IFilterService
	{
		bool HasCurrentFilter(int databaseId);
		
		Dictionary<int, string> GetCachedUdfMapping(UserPrincipalities userPrincipalities);

		void SetupPropertyMapping(IEnumerable<UdfFilterItem> udfFilterOptions, UserPrincipalities userPrincipalities);

		IEnumerable<FilterValue> GetFilterValuesForUdf(IEnumerable<KeyValuePair<int, string>> choices);
	
		(FilterInputType, FilterType) GetFilterTypeData(int typeId);
		
		IFilterRule GetCurrentFilter(int databaseId);
	}
}
