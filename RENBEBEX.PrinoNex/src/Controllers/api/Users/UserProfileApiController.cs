/*
 * Reads and updates the calling user's own profile, personal settings and home-page options. Each
 * action starts by getting the caller's principalities from the factory, and no action takes a
 * user id. Updating preferences is a read-modify-write: the stored settings are loaded, only the
 * flags the request supplies are overwritten, and the whole object is saved back with the same
 * update parameters. Updating the profile maps the request to a UserProfile and passes the
 * password to the profile manager separately.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Options;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Users;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Users
{

    [Route("api/UserProfile")]
    [ApiController]
    [IgnoreDatabaseValidation]
    public class UserProfileApiController : ControllerBase
    {
        #region Fields
        private readonly IUserProfileManager _userProfileManager;
        private readonly IUserPersonalSettingsRepository _userPersonalSettingsRepository;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IMapper _mapper;
        #endregion

        public UserProfileApiController(IUserProfileManager userProfileManager, IUserPersonalSettingsRepository userPersonalSettingsRepository,
           IUserPrincipalityFactory userPrincipalityFactory, IMapper mapper)
        {
            _userProfileManager = userProfileManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _userPersonalSettingsRepository = userPersonalSettingsRepository;
            _mapper = mapper;
        }


        #region Methods

        [HttpGet("preferences")]
        public async Task<IActionResult> GetPreferencesAsync()
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The settings are looked up by the parameters that GetUpdateParameters produces from
            // the principalities, and the response is mapped to PreferencesResponse.
            UserPersonalSettings userPersonalSettings = await _userPersonalSettingsRepository.GetAsync(userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
            return Ok(_mapper.Map<Models.Responses.Users.PreferencesResponse>(userPersonalSettings));
        }

        [HttpPut("preferences")]
        public async Task<IActionResult> UpdatePreferencesAsync([FromBody] UpdatePreferencesRequest request)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The stored settings are loaded first so that fields not mentioned in the request
            // keep their current values when the object is saved.
            UserPersonalSettings userPersonalSettings = await _userPersonalSettingsRepository.GetAsync(userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);

            // Each request flag is nullable, and null leaves the stored value unchanged. For
            // example, a request with only ShowTimeColumnInDataEntry = false sets
            // MDEShowTimeColumn to false and keeps the other three MDE flags as stored.
            if (request.ShowAllVariablesInDataEntry != null)
                userPersonalSettings.MDEShowAllVariables = request.ShowAllVariablesInDataEntry.Value;

            if (request.ShowSampleTypeColumnInDataEntry != null)
                userPersonalSettings.MDEShowSampleTypeColumn = request.ShowSampleTypeColumnInDataEntry.Value;

            if (request.ShowTimeColumnInDataEntry != null)
                userPersonalSettings.MDEShowTimeColumn = request.ShowTimeColumnInDataEntry.Value;

            if (request.ShowSampleReferencesInDataEntry != null)
                userPersonalSettings.MDEShowSampleReferences = request.ShowSampleReferencesInDataEntry.Value;

            // The save uses the same GetUpdateParameters call as the read, so it writes to the
            // record that was loaded. The full object goes back, including fields this request
            // cannot change.
            await _userPersonalSettingsRepository.UpdateAsync(userPersonalSettings, userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
            // The response has no body, so the client must call GET preferences to see the merged
            // result.
            return Ok();
        }

        [HttpGet("")]
        public async Task<IActionResult> GetProfileAsync()
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            UserProfile userProfile = await _userProfileManager.GetProfileAsync(userPrincipalities).ConfigureAwait(false);
            return Ok(_mapper.Map<Models.Responses.Users.UserProfileResponse>(userProfile));
        }

        [HttpPut("")]
        public async Task<IActionResult> UpdateProfileAsync([FromBody] UserProfileRequest request)
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            UserProfile saveProfile = _mapper.Map<UserProfile>(request);
            // The password travels outside the mapped UserProfile as its own argument, next to the
            // caller's principalities.
            await _userProfileManager.UpdateProfileAsync(userPrincipalities, saveProfile, request.Password).ConfigureAwait(false);
            return Ok();
        }

        [HttpGet("homepages")]
        public async Task<IActionResult> GetHomePageOptionsAsync()
        {
            UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The keys are HomePage enum values, each paired with a string, as the manager builds
            // them for this caller's principalities. They are returned without mapping.
            IEnumerable<KeyValuePair<HomePage, string>> databases = await _userProfileManager.GetHomePagesAsync(userPrincipalities).ConfigureAwait(false);
            return Ok(databases);
        }

        #endregion

    }
}
