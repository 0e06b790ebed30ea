/*
 * Contract for the obligation filter features: listing filter options, filling user-defined field
 * values into filtered obligations, and saving, updating, loading and deleting saved filters, with
 * most calls scoped by the caller's principalities.
 */
using RENBEBEX.BOL.Domain.Filters;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Filters
{
    public interface IObligationFilterManager
    {
        Task<IEnumerable<FilterOption>> GetAllFilterOptionsAsync(UserPrincipalities userPrincipalities);

        Task<IEnumerable<FilteredObligation>> AssignUDFValuesToPropertiesAsync(IEnumerable<FilteredObligation> data, UserPrincipalities userPrincipalities);

        Task<IEnumerable<Filter>> GetSavedFiltersAsync(UserPrincipalities userPrincipalities);

        Task<Filter> SaveFilterAsync(Filter filter, UserPrincipalities userPrincipalities);

        Task<Filter> UpdateFilterAsync(Filter filter, UserPrincipalities userPrincipalities);

        Task<int> DeleteFilterAsync(int filterId);
        Task<Filter> GetFilterAsync(int filterId);
        /// <summary>
        /// Returns an unnamed tuple of a string and a bool, so callers must read the two results by
        /// position.
        /// </summary>
        Task<(string, bool)> CheckUdfMapping(int value, IEnumerable<string> filterProperites, UserPrincipalities userPrincipalities);
    }
}
