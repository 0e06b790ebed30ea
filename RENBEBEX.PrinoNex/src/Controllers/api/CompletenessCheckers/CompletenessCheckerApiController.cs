/*
 * Serves a read-only list of completeness checkers. Each request loads them all from the
 * repository and returns them through AutoMapper as integer-keyed string pairs. The Viewer role
 * check is declared on both the class and the action.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.CompletenessCheckers;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.CompletenessCheckers
{
    [RoleAuthorize(Role.Viewer)]
    [Route("api/{databaseId:int}/completenesscheckers")]
    [ApiController]
    public class CompletenessCheckerApiController : ControllerBase
    {
        private readonly ICompletenessCheckerRepository _completenessCheckerRepository;
        private readonly IMapper _mapper;

        public CompletenessCheckerApiController(ICompletenessCheckerRepository completenessCheckerRepository, IMapper mapper)
        {
            _completenessCheckerRepository = completenessCheckerRepository;
            _mapper = mapper;
        }

        #region READ
        [RoleAuthorize(Role.Viewer)]
        [HttpGet("")]
        public async Task<IActionResult> AllAsync()
        {
            var completenessCheckers = await _completenessCheckerRepository.GetAllAsync().ConfigureAwait(false);
            // The AutoMapper profile registered for this source type decides how each checker
            // becomes a KeyValuePair<int, string>.
            return Ok(_mapper.Map<IEnumerable<KeyValuePair<int, string>>>(completenessCheckers));
        }
        #endregion
    }
}
