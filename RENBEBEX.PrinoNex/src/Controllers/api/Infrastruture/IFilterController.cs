/*
 * Contract for controllers that offer filter options and return data filtered by a dynamic LINQ
 * query builder rule.
 */
using System.Threading.Tasks;
using Castle.DynamicLinqQueryBuilder;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Infrastruture
{
	public interface IFilterController
	{
		Task<IActionResult> GetFilterOptions();

		Task<IActionResult> GetDataWithFilter(int databaseId, JsonNetFilterRule filter, int filterId);
	}
}
