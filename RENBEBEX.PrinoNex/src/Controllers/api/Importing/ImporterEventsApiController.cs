/*
 * Returns importer event groups from the event manager for one database route segment, mapped to
 * ImporterEventGroupResponse items.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.ImporterEvents;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Responses.Importing;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Importing
{
    /// <summary>
    /// Every action here needs the ImporterEvents feature, and the class has no role attribute.
    /// </summary>
    [ApiController]
    [Route("api/{databaseId:int}/importerevents")]
    [FeatureAuthorize(FeatureCode.ImporterEvents)]
    public class ImporterEventsApiController : ControllerBase
    {
        private readonly IImporterEventManager _importerEventManager;
        private readonly IMapper _mapper;

        public ImporterEventsApiController(IImporterEventManager importerEventManager, IMapper mapper)
        {
            _importerEventManager = importerEventManager;
            _mapper = mapper;
        }

        [HttpGet("")]
        public async Task<IActionResult> GetImporterEventsWithGroupsAsync()
        {
            // All groups from the manager are mapped in one call and returned together as a single
            // list.
            var importStatuses = await _importerEventManager.GetEventGroupsAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<System.Collections.Generic.IEnumerable<ImporterEventGroupResponse>>(importStatuses));
        }
    }
}
