/*
 * Exposes one GET endpoint that lists the data sources of a selection and passes the repository
 * result through unchanged. Callers need selection access and both the sample and the project
 * management features, because the feature check uses an AND condition.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.DataSources;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;
using FC = RENBEBEX.BOL.Domain.Enums.Security.FeatureCode;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections;

[ObjectAuthorize(ObjectType.Selection)]
[FeatureAuthorize(FC.CanManageSample, FC.CanManageProject, Condition = BooleanCondition.AND)]
[Route("api/{databaseId:int}/Selection/{selectionId:int}/datasources")]
[ApiController]
public class SelectionDataSourceApiController : ControllerBase
{
    private readonly IDataSourceRepository _dataSourceRepository;

    public SelectionDataSourceApiController(IDataSourceRepository dataSourceRepository)
    {
        _dataSourceRepository = dataSourceRepository;
    }

    [HttpGet("")]
    public async Task<IActionResult> AllDataSourcesInSelectionAsync(int selectionId)
    {
        var dataSources = await _dataSourceRepository.GetAllAsync(selectionId)
            .ConfigureAwait(false);
        return Ok(dataSources);
    }
}
