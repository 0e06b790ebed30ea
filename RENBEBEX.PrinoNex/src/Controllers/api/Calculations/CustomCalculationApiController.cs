/*
 * Lists every custom calculation from the repository and returns the list unchanged, behind a
 * ReadOnly role check on the database-scoped route.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Calculations
{
    [Route("api/{databaseId:int}/customcalculations")]
    [RoleAuthorize(Role.ReadOnly)]
    [ApiController]
    public class CustomCalculationApiController : ControllerBase
    {
        private readonly ICustomCalculationRepository _customRepository;

        public CustomCalculationApiController(ICustomCalculationRepository customRepository)
        {
            _customRepository = customRepository;
        }

        [HttpGet("")]
        public async Task<IActionResult> GetAllAsync()
        {
            // The databaseId route segment is not read; the repository is called with no
            // arguments.
            var customCalculations = await _customRepository.GetAllAsync().ConfigureAwait(false);
            return Ok(customCalculations);
        }
    }
}
