using Castle.DynamicLinqQueryBuilder;
using RENBEBEX.BOL.Domain.Enums.Filters;
using RENBEBEX.BOL.Domain.Filters;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.PrinoNex.Interfaces.Services.Filters;
/// <summary>
/// Interface for filter-related services within the RENBEBEX system.
/// Defines methods for managing filters including property mapping,
/// filter processing, and data transformation with user-specific configurations.
/// </summary>
public interface IFilterService
{
    /// <summary>
    /// Determines whether the current filter has been applied or checked.
    /// </summary>
    /// <param name="databaseId">The identifier of the database to check for a current filter.</param>
    /// <returns>True if a current filter exists; otherwise, false.</returns>
    bool HasCurrentFilter(int databaseId);

    /// <summary>
    /// Retrieves cached UDF mapping
    /// </summary>
    /// <param name="userPrincipalities">The user principalities containing jurisdictions, regulations, and identity information.</param>
    /// <returns>A dictionary mapping fields numbers to UDF names for the specified jurisdiction and regulation type.</returns>
    Dictionary<int, string> GetCachedUdfMapping(UserPrincipalities userPrincipalities);

    /// <summary>
    /// Sets up or updates the mapping between Filter options and UDF fields from the database.
    /// </summary>
    /// <param name="udfFilterOptions">The collection of UDF filter fields to be mapped.</param>
    /// <param name="userPrincipalities">The user principalities containing information such as jurisdictions, regulations, and identity.</param>
    void SetupPropertyMapping(IEnumerable<UdfFilterItem> udfFilterOptions, UserPrincipalities userPrincipalities);

    /// <summary>
    /// Retrieves filter values for a User Defined Field (UDF)
    /// </summary>
    /// <param name="choices">List of KeyValue objects that will be used as choices in the dropdown option for this particular filter field.</param>
    /// <returns>Returns a list of filter values for the UDF.</returns>
    IEnumerable<FilterValue> GetFilterValuesForUdf(IEnumerable<KeyValuePair<int, string>> choices);

    /// <summary>
    /// Gets the filter input type for a given filter type ID
    /// </summary>
    /// <param name="typeId">The filter type ID</param>
    /// <returns>The filter input type</returns>
    (FilterInputType inputType, FilterType type) GetFilterTypeData(int typeId);

    /// <summary>
    /// Gets the current filter state for pages
    /// </summary>
    /// <param name="databaseId">The database ID</param>
    /// <returns>An IFilterRule representing the current filter state</returns>
    IFilterRule? GetCurrentFilter(int databaseId);
}
