/*
 * Exposes HTTP endpoints under api/{databaseId}/equotes to list, read, create, change the import
 * status of, recheck and import e-quotes, with each call passed to an injected e-quote manager.
 * Every handler except the listing first asks the principality factory for the caller's
 * principalities and hands them to the manager along with the id or request data. Get, recheck and
 * import map the manager's domain result through AutoMapper to a response model before returning
 * it with 200, while add and update return the manager's value unmapped. The class carries the
 * Administrator role and FrontierIntegration feature attributes, and recheck and import also carry
 * a ProfileManager role attribute.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.SampleTemplates;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.SampleTemplates;
using RENBEBEX.PrinoNex.Models.Responses.SampleTemplates;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.SampleTemplates
{
    /// <summary>
    /// Class EQuoteApiController.
    /// Implements the <see cref="Microsoft.AspNetCore.Mvc.ControllerBase" />
    /// </summary>
    /// <seealso cref="Microsoft.AspNetCore.Mvc.ControllerBase" />
    [RoleAuthorize(Role.Administrator)]
    [FeatureAuthorize(FeatureCode.FrontierIntegration)]
    [Route("api/{databaseId:int}/equotes")]
    [ApiController]
    public class EQuoteApiController : ControllerBase
    {
        #region Fields

        private readonly IMapper _mapper;
        private readonly IEQuoteManager _eQuoteManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Dependencies arrive through constructor injection, and the controller holds no other
        /// state, so each request works only with what these services return.
        /// </summary>
        public EQuoteApiController(IMapper mapper, IEQuoteManager eQuoteManager, IUserPrincipalityFactory userPrincipalityFactory)
        {
            _mapper = mapper;
            _eQuoteManager = eQuoteManager;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        #endregion Constructors

        #region HttpMethods

        //Get all EQuotes

        [HttpGet("")]
        public async Task<IActionResult> GetAllAsync()
        {
            // Listing is the one read that passes no principalities to the manager; the result is
            // mapped as a sequence of list-item responses, so an empty source gives an empty JSON
            // array.
            var result = await _eQuoteManager.GetAllAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<System.Collections.Generic.IEnumerable<EQuoteListItemResponse>>(result));
        }

        //Get a specific EQuote

        [HttpGet("{id:int}")]
        public async Task<IActionResult> GetAsync(int id)
        {
            // Principalities are fetched on every request so the manager reads the e-quote
            // together with the current caller's identity.
            var userprincipalities = _userPrincipalityFactory.GetPrincipalities();
            var result = await _eQuoteManager.GetAsync(userprincipalities, id).ConfigureAwait(false);
            return Ok(_mapper.Map<EQuoteResponse>(result));
        }

        /// <summary>
        /// Updates the equote status asynchronous.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;IActionResult&gt;.</returns>
        [HttpPut("{id:int}")]
        public async Task<IActionResult> UpdateAsync(int id, EQuoteRequest request)
        {
            var userprincipalities = _userPrincipalityFactory.GetPrincipalities();
            // Update is a read-modify-write: the stored e-quote is loaded first so that only
            // ImportStatus is replaced from the request, and every other field keeps its stored
            // value when the whole object goes back to the manager.
            var eQuote = await _eQuoteManager.GetAsync(userprincipalities, id).ConfigureAwait(false);

            eQuote.ImportStatus = request.ImportStatus;

            // The id parameter is reused to hold the manager's return value, so the response body
            // is the id the update reports rather than the route value.
            id = await _eQuoteManager.UpdateAsync(userprincipalities, eQuote).ConfigureAwait(false);

            return Ok(id);
        }

        /// <summary>
        /// Adds the asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;IActionResult&gt;.</returns>
        [HttpPost("")]
        public async Task<IActionResult> AddAsync([FromBody] EQuoteAddRequest request)
        {
            var userprincipalities = _userPrincipalityFactory.GetPrincipalities();
            // Only FileId from the body reaches the manager, and its result is returned as is,
            // without mapping.
            var result = await _eQuoteManager.AddAsync(userprincipalities, request.FileId).ConfigureAwait(false);
            return Ok(result);
        }

        /// <summary>
        /// Rechecks the equote.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>Task&lt;IActionResult&gt;.</returns>
        [HttpPost("{id:int}/recheck")]
        [RoleAuthorize(Role.ProfileManager)]
        public async Task<IActionResult> RecheckAsync(int id)
        {
            var userprincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The rechecked e-quote is mapped to the same EQuoteResponse shape as a single GET, so
            // clients can treat both responses alike.
            var result = await _eQuoteManager.RecheckAsync(userprincipalities, id).ConfigureAwait(false);
            return Ok(_mapper.Map<EQuoteResponse>(result));
        }

        /// <summary>
        /// Imports the equote.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;IActionResult&gt;.</returns>
        [HttpPost("{id:int}/import")]
        [RoleAuthorize(Role.ProfileManager)]
        public async Task<IActionResult> ImportAsync(int id, [FromBody] EQuoteImportRequest request)
        {
            var userprincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The body's DataSourceId is passed with the route id and principalities; the returned
            // e-quote is mapped to the same shape as a single GET.
            var result = await _eQuoteManager.ImportAsync(userprincipalities, id, request.DataSourceId).ConfigureAwait(false);
            return Ok(_mapper.Map<EQuoteResponse>(result));
        }

        #endregion HttpMethods
    }
}
