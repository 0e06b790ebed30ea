/*
 * Contract for API controllers that list filter options and return one database's data narrowed by
 * a JSON filter rule.
 */
using Castle.DynamicLinqQueryBuilder;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Infrastructure;
public interface IFilterController
{
    Task<IActionResult> GetFilterOptionsAsync();

    Task<IActionResult> GetDataWithFilterAsync(
        int databaseId,
        JsonNetFilterRule filter,
        int filterId);
}
