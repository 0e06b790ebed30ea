/*
 * Lists the data sources that belong to one data source family, reading id/name pairs from a
 * repository and returning them without mapping.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.DataSources;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.DataSources
{
    /// <summary>
    /// Nested under a family, so both route ids bind from the URL, though only dataSourceFamilyId
    /// is used.
    /// </summary>
    [Route("api/{databaseId:int}/datasourcefamilies/{dataSourceFamilyId:int}/datasources")]
    [ApiController]
    public class DataSourceFamilyDataSourceApiController : ControllerBase
    {
        private readonly IDataSourceFamilyDataSourceRepository _dataSourceFamilyDataSourceRepository;

        public DataSourceFamilyDataSourceApiController(IDataSourceFamilyDataSourceRepository dataSourceFamilyDataSourceRepository)
        {
            _dataSourceFamilyDataSourceRepository = dataSourceFamilyDataSourceRepository;
        }

        [HttpGet("")]
        [ObjectCache(ObjectType = ObjectType.DataSourceFamily)]
        public async Task<IActionResult> GetDataSourcesInDataSourceFamilyAsync(int dataSourceFamilyId)
        {
            // The pairs are returned as the repository gives them, with no mapping or per-user
            // filtering.
            IEnumerable<KeyValuePair<int, string>> dataSources = await _dataSourceFamilyDataSourceRepository.GetForDataSourceFamilyAsync(dataSourceFamilyId).ConfigureAwait(false);

            return Ok(dataSources);
        }
    }
}
