using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections
{
    /// <summary>
    /// Provides endpoints for retrieving variable suites related to a specific selection.
    /// </summary>
    [Route("api/{databaseId:int}/selections/{selectionId:int}/variablesuites")]
    [FeatureAuthorize([FeatureCode.DataView, FeatureCode.DataEntry], Condition = BooleanCondition.Any)]
    [ObjectAuthorize(ObjectType.Selection, "selectionId")]
    [ApiController]
    [UnchangedCase]
    public class SelectionVariableSuiteApiController : ControllerBase
    {
        private readonly ILegacySelectionRepository _legacySelectionRepository;

        /// <summary>
        /// Initializes a new instance of the SelectionVariableSuiteApiController class.
        /// </summary>
        /// <param name="legacySelectionRepository">The repository used to access selection data. Cannot be null.</param>
        public SelectionVariableSuiteApiController(ILegacySelectionRepository legacySelectionRepository)
        {
            _legacySelectionRepository = legacySelectionRepository;
        }

        /// <summary>
        /// Retrieves all available suites within the specified selection.
        /// </summary>
        /// <param name="selectionId">The unique identifier of the selection to retrieve suites from. Must be a valid selection ID.</param>
        /// <returns>An IActionResult containing a collection of available suite data for the specified selection. The response is
        /// returned with an HTTP 200 OK status code.</returns>
        [Route("")]
        [HttpGet]
        public IActionResult GetAllInSelection(int selectionId)
        {
            // Access requires either DataView or DataEntry. The call is synchronous, and its
            // result is returned unmapped, so the response shape is whatever the repository
            // yields.
            return Ok(_legacySelectionRepository.GetSuitesLong(selectionId));
        }
    }
}
