/*
 * Exposes database management over HTTP. Super users list, check, read, update, create and delete
 * database configurations, while the switch, importer and read-only endpoints carry no role
 * requirement of their own. Switching and importer listing both check the requested id against
 * ListDatabasesForUserAsync for the caller's username before acting. A switch writes the choice
 * into the shared settings, rebuilds session state from them, stores it in the user's profile and
 * then resets two session flags, in that order. The setup endpoints call the system database
 * repository or the database manager and return the result as it comes.
 */
namespace RENBEBEX.PrinoNex.Controllers.api
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using AutoMapper;
    using RENBEBEX.BOL.Domain.Enums.Security;
    using RENBEBEX.BOL.Interfaces;
    using RENBEBEX.BOL.Interfaces.Managers.Databases;
    using RENBEBEX.BOL.Interfaces.Managers.Importers;
    using RENBEBEX.BOL.Interfaces.Managers.Security;
    using RENBEBEX.BOL.Interfaces.Managers.Users;
    using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
    using RENBEBEX.PrinoNex.Attributes;
    using RENBEBEX.PrinoNex.Interfaces.Services;
    using RENBEBEX.PrinoNex.Models.Api.Response;
    using RENBEBEX.PrinoNex.Models.ViewModels.Services;
    using RENBEBEX.PrinoNex.Services;
    using Microsoft.AspNetCore.Mvc;

    /// <summary>
    /// Databases API controller.
    /// </summary>
    [ApiController]
    [Route("api/databases")]
    [IgnoreDatabaseValidation]
    public class DatabasesApiController : ControllerBase
    {
        private readonly IImporterManager _importerManager;

        /// <summary>
        /// Shared settings object; SwitchDatabaseAsync writes CurrentDatabaseID here before the
        /// session is rebuilt from it.
        /// </summary>
        private readonly ISettings _settings;

        private readonly IDatabaseManager _databaseManager;

        /// <summary>
        /// Session state that is rebuilt from the settings on a switch; its two selection-check
        /// flags are cleared afterwards.
        /// </summary>
        private readonly ISessionService _sessionService;

        private readonly IUserProfileManager _userProfileManager;

        /// <summary>
        /// Builds the principality for the current user, or for a given user id, which supplies
        /// usernames, ids and the subject of role and feature checks.
        /// </summary>
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        private readonly ISystemDatabaseRepository _systemDatabaseRepository;

        private readonly IFeatureCheckManager _featureCheckManager;

        private readonly IRoleChecker _roleChecker;

        /// <summary>
        /// Source of the databases a username is linked to; the membership tests in switching and
        /// importer listing both rely on it.
        /// </summary>
        private readonly IDataDatabaseRepository _databaseRepository;

        private readonly IMapper _mapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="DatabasesApiController"/> class.
        /// </summary>
        /// <param name="importerManager">The importer manager.</param>
        /// <param name="settings">The settings.</param>
        /// <param name="databaseManager">The database manager.</param>
        /// <param name="sessionService">The session service.</param>
        /// <param name="userProfileManager">The user profile manager.</param>
        /// <param name="userPrincipalityFactory">The user principality factory.</param>
        /// <param name="systemDatabaseRepository">The system database repository.</param>
        /// <param name="featureCheckManager">The feature check manager.</param>
        /// <param name="roleChecker">The role checker service.</param>
        /// <param name="databaseRepository">The database repository.</param>
        /// <param name="mapper">The automapper.</param>
        public DatabasesApiController(
            IImporterManager importerManager,
            ISettings settings,
            IDatabaseManager databaseManager,
            ISessionService sessionService,
            IUserProfileManager userProfileManager,
            IUserPrincipalityFactory userPrincipalityFactory,
            ISystemDatabaseRepository systemDatabaseRepository,
            IFeatureCheckManager featureCheckManager,
            IRoleChecker roleChecker,
            IDataDatabaseRepository databaseRepository,
            IMapper mapper)
        {
            _importerManager = importerManager;
            _settings = settings;
            _databaseManager = databaseManager;
            _sessionService = sessionService;
            _userProfileManager = userProfileManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _systemDatabaseRepository = systemDatabaseRepository;
            _featureCheckManager = featureCheckManager;
            _roleChecker = roleChecker;
            _databaseRepository = databaseRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// Respond to a GET.
        /// </summary>
        /// <returns>An action result.</returns>
        [HttpGet("")]
        [RoleAuthorize(Role.SuperUser)]
        [IgnoreDatabaseValidation]
        public async Task<IActionResult> GetAsync()
        {
            var databases = await _databaseManager.GetAsync().ConfigureAwait(false);
            return Ok(databases);
        }

        /// <summary>
        /// List all databases for setup.
        /// </summary>
        /// <returns>The result.</returns>
        [HttpGet("setup")]
        [RoleAuthorize(Role.SuperUser)]
        [IgnoreDatabaseValidation]
        [UnchangedCase]
        public IActionResult ListDatabasesForSetup()
        {
            var databases = _databaseManager.GetDatabases();
            // The manager's databases are materialized into Data, so the table response carries a
            // fixed list rather than a deferred sequence.
            var response = new DataTableResponse<BOL.Domain.System.DatabaseDetails>
            {
                Data = databases.ToList()
            };

            return Ok(response);
        }

        /// <summary>
        /// API website database change.
        /// </summary>
        /// <param name="databaseId">Chosen database.</param>
        /// <returns>Success result.</returns>
        [HttpGet("check/{databaseId:int}")]
        [RoleAuthorize(Role.SuperUser)]
        [IgnoreDatabaseValidation]
        [UnchangedCase]
        public async Task<IActionResult> CheckDatabaseAsync(int databaseId)
        {
            // The manager's result for the id is returned as the body as it stands.
            var database = await _databaseManager.CheckDatabaseAsync(databaseId).ConfigureAwait(false);
            return Ok(database);
        }

        /// <summary>
        /// API website database change.
        /// </summary>
        /// <param name="databaseId">Chosen database.</param>
        /// <returns>Success result.</returns>
        [HttpPut("{databaseId:int}")]
        public async Task<IActionResult> SwitchDatabaseAsync(int databaseId)
        {
            // Principality of the calling user: its username scopes the allowed databases and its
            // user id locates the profile to update.
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            bool isSuccessful;
            // Any exception from the lookup, session setup or profile update is caught and
            // reported as false, so the client always gets 200 with a boolean.
            try
            {
                var databases = await _databaseRepository.ListDatabasesForUserAsync(principalities.GetUser().Username).ConfigureAwait(false);
                // An id the user is not linked to returns false before anything changes; e.g. a
                // user linked to databases 3 and 7 who asks for 5 gets false and stays where they
                // were.
                if (!databases.Any(x => x.Id == databaseId))
                {
                    return Ok(false);
                }

                // The settings must carry the new id before SetupAsync, which receives this same
                // settings object to rebuild the session.
                _settings.CurrentDatabaseID = databaseId;
                await _sessionService.SetupAsync(_settings).ConfigureAwait(false);

                // The choice is also stored in the user's personal settings, not only in the
                // session.
                var userPersonalSettings = await _userProfileManager.GetAsync(principalities.GetUserId()).ConfigureAwait(false);
                userPersonalSettings.CurrentDatabaseId = databaseId;
                await _userProfileManager.UpdateAsync(userPersonalSettings).ConfigureAwait(false);

                // Both selection-check flags are reset after the switch, so neither keeps the
                // value it had for the previous database.
                _sessionService.UserHasSelectionsChecked = false;
                _sessionService.UserCurrentSelectionChecked = false;
                isSuccessful = true;
            }
            catch (Exception)
            {
                isSuccessful = false;
            }

            return Ok(isSuccessful);
        }

        [HttpGet]
        [Route("{databaseId:int}/importers")]
        [UnchangedCase]
        [IgnoreDatabaseValidation]
        public async Task<IActionResult> ListAutoImportsAsync(int databaseId)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            // Access needs the admin role or, failing that, either of the two import feature codes
            // (BooleanCondition.Any); because of && short-circuiting, the feature lookup runs only
            // when the admin check fails.
            if (!_roleChecker.HasAdmin(principalities)
                && !await this._featureCheckManager.HasAccessAsync(principalities, BooleanCondition.Any, new[] { FeatureCode.Import, FeatureCode.ImportAndSubmitCalculationResults }).ConfigureAwait(false))
            {
                // Missing rights give a redirect to the message controller's FeatureNotEnabled
                // action rather than an error status.
                return this.RedirectToRoute(
                    string.Empty,
                    new
                    {
                        controller = NameHelper.Controller(nameof(MessageController)),
                        action = nameof(MessageController.FeatureNotEnabled),
                        returnUrl = string.Empty,
                    });
            }

            var databases = await this._databaseRepository.ListDatabasesForUserAsync(principalities.GetUser().Username).ConfigureAwait(false);
            // The caller must also be linked to the requested database; failing this gives the
            // same redirect as a missing feature.
            var hasAccess = databases.Any(x => x.Id == databaseId);

            if (!hasAccess)
            {
                return this.RedirectToRoute(
                    string.Empty,
                    new
                    {
                        controller = NameHelper.Controller(nameof(MessageController)),
                        action = nameof(MessageController.FeatureNotEnabled),
                        returnUrl = string.Empty,
                    });
            }

            // The importer list is fetched without the databaseId; the route value only decides
            // whether the request gets this far.
            var models = await this._importerManager.GetAsync().ConfigureAwait(false);
            return this.Ok(models);
        }

        /// <summary>
        /// Gets a user's read-only databases.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <returns>The read-only databases.</returns>
        [HttpGet("{userId:Guid}")]
        [IgnoreDatabaseValidation]
        [UnchangedCase]
        public async Task<IActionResult> GetUsersReadOnlyDatabasesAsync(Guid userId)
        {
            // Principalities are built for the userId in the route rather than for the caller, so
            // the list reflects that user's rights.
            var userPrincipalities = this._userPrincipalityFactory.GetPrincipalities(userId);
            var databases = await this._databaseManager.GetUserReadOnlyDatabaseListAsync(userPrincipalities).ConfigureAwait(false);
            return Ok(databases);
        }

        /// <summary>
        /// Gets a specific database configuration.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>The database details.</returns>
        [HttpGet("setup/{id}")]
        [RoleAuthorize(Role.SuperUser)]
        [IgnoreDatabaseValidation]
        public IActionResult GetDatabase(int id)
        {
            // Ids of zero or below answer 400 without reaching the repository; e.g. setup/0 or
            // setup/-1 return BadRequest.
            if (id <= 0)
            {
                return this.BadRequest();
            }

            var database = this._systemDatabaseRepository.GetDatabase(id);
            return this.Ok(database);
        }

        /// <summary>
        /// Updates a database configuration.
        /// </summary>
        /// <param name="database">The database.</param>
        /// <returns>The database status.</returns>
        [HttpPut("setup/{id}")]
        [RoleAuthorize(Role.SuperUser)]
        [IgnoreDatabaseValidation]
        public IActionResult UpdateDatabase(BOL.Domain.System.DatabaseDetails database)
        {
            // The check reads Id from the bound database object; the {id} in the route is not
            // bound to any parameter here.
            if (database.Id <= 0)
            {
                return this.BadRequest();
            }

            // Whatever status the repository reports for the update is returned with 200.
            var databaseStatus = this._systemDatabaseRepository.UpdateDatabase(database);
            return this.Ok(databaseStatus);
        }

        /// <summary>
        /// Deletes a database configuration.
        /// </summary>
        /// <param name="id">The id of the database to delete.</param>
        /// <returns>The result.</returns>
        [HttpDelete("setup/{id}")]
        [RoleAuthorize(Role.SuperUser)]
        [IgnoreDatabaseValidation]
        public IActionResult DeleteDatabase(int id)
        {
            // Deletion goes through the database manager, not the system repository used by the
            // other setup endpoints, and answers 200 with no body.
            this._databaseManager.DeleteDatabase(id);
            return this.Ok();
        }

        /// <summary>
        /// Creates a new database configuration.
        /// </summary>
        /// <param name="database">The database details.</param>
        /// <returns>The status.</returns>
        [HttpPost("setup")]
        [RoleAuthorize(Role.SuperUser)]
        [IgnoreDatabaseValidation]
        public IActionResult CreateDatabase(BOL.Domain.System.DatabaseDetails database)
        {
            // The status from adding the database to the gateway is returned as the body.
            var status = this._systemDatabaseRepository.AddNewDatabaseToGateway(database);
            return this.Ok(status);
        }
    }
}
