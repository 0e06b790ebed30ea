/*
 * Serves preservative types under api/{databaseId}/preservatives: adding, listing, updating and
 * checking whether a name is taken, each through an injected preservative manager. Preservatives
 * travel as key/value pairs of an int key and a string value. Add passes only the string to the
 * manager, update passes the whole pair, and the name check reads the key back as the existing id.
 * Writes also pass the caller's principalities from the principality factory, and the listing is
 * tagged with the object cache attribute for the Preservative object type.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.SampleTemplates;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.SampleTemplates;
using RENBEBEX.PrinoNex.Models.Responses.SampleTemplates;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.SampleTemplates
{
    [RoleAuthorize(Role.Administrator)]
    [FeatureAuthorize(FeatureCode.FrontierIntegration)]
    [Route("api/{databaseId:int}/preservatives")]
    [ApiController]
    public class PreservativeApiController : ControllerBase
    {
        #region Fields

        private readonly IPreservativeManager _preservativeManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IMapper _mapper;

        #endregion Fields

        #region Constructor

        public PreservativeApiController(IPreservativeManager preservativeManager, IUserPrincipalityFactory userPrincipalityFactory, IMapper mapper)
        {
            _preservativeManager = preservativeManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _mapper = mapper;
        }

        #endregion Constructor

        #region HttpMethods

        [HttpPost("")]
        [RoleAuthorize(Role.ProfileManager)]
        public async Task<IActionResult> AddAsync(KeyValuePair<int, string> preservativeType)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            await _preservativeManager.AddAsync(preservativeType.Value, principalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpGet("")]
        [ObjectCache(ObjectType = ObjectType.Preservative)]
        public async Task<IActionResult> GetAllAsync()
        {
            // The manager's preservatives are mapped to a sequence of PreservativeResponse, so an
            // empty source yields an empty array.
            var preservatives = await _preservativeManager.GetAllAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<System.Collections.Generic.IEnumerable<PreservativeResponse>>(preservatives));
        }

        [HttpPut("{preservativeId:int}")]
        [RoleAuthorize(Role.ProfileManager)]
        public async Task<IActionResult> UpdateAsync(KeyValuePair<int, string> preservativeType)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            // The whole pair, key and value, is passed to the manager with the caller's
            // principalities, and 200 is returned with no body.
            await _preservativeManager.UpdateAsync(preservativeType, principalities).ConfigureAwait(false);
            return Ok();
        }

        #endregion HttpMethods

        #region ValidationHTTP Methods

        [HttpPost("validatename")]
        public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] PrinoNex.Models.Requests.Objects.ValidateObjectRequest validateObject)
        {
            // The defaults mean not found: Exists false and id -1. They are returned unchanged
            // when the lookup gives null or a pair whose Value is null.
            var objectExists = new PrinoNex.Models.Responses.Objects.ObjectExistsResponse
            {
                Exists = false,
                ExistingObjectId = -1
            };
            var preservative = await _preservativeManager.GetByNameAsync(validateObject.Name).ConfigureAwait(false);
            // GetByNameAsync yields a nullable pair, so both the pair itself and its string Value
            // are checked; for example a match {7, "Acid"} returns Exists true with
            // ExistingObjectId 7.
            if (preservative != null)
            {
                if (preservative.Value.Value != null)
                {
                    objectExists.Exists = true;
                    objectExists.ExistingObjectId = preservative.Value.Key;
                }
            }
            return Ok(objectExists);
        }

        #endregion ValidationHTTP Methods
    }
}
