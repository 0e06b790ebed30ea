/*
 * Serves the api/databases HTTP endpoints. Callers can list the databases open to them, switch
 * their current database, list importers for one database and manage database definitions. Every
 * setup and check route requires the AdvancedAdmin role and reads or writes through the database
 * manager or the system database repository. Per-user routes first build principalities from the
 * user principality factory. Switching and importer listing then check the requested id against
 * the user's database list from the data database repository before acting. Creating a database
 * runs two migrations on it when registration with the gateway did not fail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Enums.Databases;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Databases;
using RENBEBEX.BOL.Interfaces.Managers.Importers;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.BOL.Services.Infrastructure;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Obligations;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using RENBEBEX.PrinoNex.Models.Responses.Databases;
using RENBEBEX.PrinoNex.Services.Infrastructure;
using RENBEBEX.PrinoNex.Controllers.Infrastructure;
using Microsoft.AspNetCore.Mvc;
using IRoleChecker = RENBEBEX.BOL.Interfaces.Services.Security.IRoleChecker;

namespace RENBEBEX.PrinoNex.Controllers.api.Databases
{
    [Route("api/databases")]
    [ApiController]
    [IgnoreDatabaseValidation]
    public class DatabasesApiController : ControllerBase
    {
        /// <summary>
        /// Services injected through the constructor; the controller keeps no other state of its
        /// own.
        /// </summary>
        private readonly IImporterManager _importerManager;
        private readonly ISettings _settings;
        private readonly IDatabaseManager _databaseManager;
        private readonly ISessionService _sessionService;
        private readonly IUserPersonalSettingsManager _userPersonalSettingsManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly ISystemDatabaseRepository _systemDatabaseRepository;
        private readonly IFeatureCheckManager _featureCheckManager;
        private readonly IRoleChecker _roleChecker;
        private readonly IDataDatabaseRepository _databaseRepository;
        private readonly IMapper _mapper;

        public DatabasesApiController(IImporterManager importerManager, ISettings settings, IDatabaseManager databaseManager, ISessionService sessionService, IUserPersonalSettingsManager userPersonalSettingsManager, IUserPrincipalityFactory userPrincipalityFactory, ISystemDatabaseRepository systemDatabaseRepository, IFeatureCheckManager featureCheckManager, IRoleChecker roleChecker, IDataDatabaseRepository databaseRepository, IMapper mapper)
        {
            _importerManager = importerManager;
            _settings = settings;
            _databaseManager = databaseManager;
            _sessionService = sessionService;
            _userPersonalSettingsManager = userPersonalSettingsManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _systemDatabaseRepository = systemDatabaseRepository;
            _featureCheckManager = featureCheckManager;
            _roleChecker = roleChecker;
            _databaseRepository = databaseRepository;
            _mapper = mapper;
        }

        [RoleAuthorize(Role.AdvancedAdmin), IgnoreDatabaseValidation]
        [HttpGet("all")]
        public async Task<IActionResult> GetAllAsync()
        {
            // Returns every database from the manager, with no filtering by user, unlike GetAsync
            // below.
            var databases = await _databaseManager.GetAsync().ConfigureAwait(false);
            return Ok(databases);
        }

        [HttpGet]
        public async Task<IActionResult> GetAsync()
        {
            // Principalities describe the current caller, and the manager uses them to narrow the
            // list to that user's databases.
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            var databases = await _databaseManager.GetForUserAsync(principalities).ConfigureAwait(false);
            return Ok(databases);
        }

        [RoleAuthorize(Role.AdvancedAdmin), IgnoreDatabaseValidation]
        [HttpGet("setup")]
        public IActionResult ListDatabasesForSetup()
        {
            // The manager's result is mapped to DatabaseDetailsResponse objects before returning,
            // and this action runs synchronously.
            return Ok(_mapper.Map<IEnumerable<DatabaseDetailsResponse>>(_databaseManager.GetDatabases()));
        }

        [RoleAuthorize(Role.AdvancedAdmin), IgnoreDatabaseValidation]
        [HttpGet("check/{checkDatabaseId:int}")]
        public async Task<IActionResult> CheckDatabaseAsync(int checkDatabaseId)
        {
            // Returns whatever details the manager produces for the given id, with no check of the
            // id here.
            var databaseDetails = await _databaseManager.CheckDatabaseAsync(checkDatabaseId).ConfigureAwait(false);
            return Ok(databaseDetails);
        }

        [HttpPut("{databaseId:int}")]
        public async Task<IActionResult> SwitchDatabaseAsync(int databaseId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            try
            {
                // A database may only be selected if its id appears as a Key in the caller's own
                // database list; otherwise the action answers 200 with false rather than an error
                // status.
                var databases = await _databaseRepository.ListDatabasesForUserAsync(userPrincipalities.GetUserId()).ConfigureAwait(false);
                if (!databases.Any(x => x.Key == databaseId))
                {
                    return Ok(false);
                }

                // The id goes into settings before session setup, so SetupAsync receives settings
                // that already name the new database.
                _settings.CurrentDatabaseID = databaseId;
                await _sessionService.SetupAsync(_settings).ConfigureAwait(false);

                // The choice is also stored in the user's personal settings, which are read and
                // then written back with the same update parameters.
                var userPersonalSettings = await _userPersonalSettingsManager.GetAsync(userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
                userPersonalSettings.CurrentDatabaseId = databaseId;

                await _userPersonalSettingsManager.UpdateAsync(userPersonalSettings, userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);

                // Both session flags are cleared only once every earlier step has succeeded.
                _sessionService.UserHasSelectionsChecked = false;
                _sessionService.UserCurrentSelectionChecked = false;

                return Ok(true);
            }
            catch (Exception)
            {
                // Any exception in any step yields false, but steps already done, such as the
                // changed CurrentDatabaseID or session setup, are not undone.
                return Ok(false);
            }
        }

        [IgnoreDatabaseValidation, UnchangedCase]
        [HttpGet("{databaseId:int}/importers")]
        public async Task<IActionResult> ListAutoImportsAsync(int databaseId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // Admins pass directly; anyone else needs HasAccessAsync with BooleanCondition.And
            // over both importer feature codes.
            if (!_roleChecker.HasAdmin(userPrincipalities)
                && !await _featureCheckManager.HasAccessAsync(userPrincipalities, BooleanCondition.And, FeatureCode.UserAutomaticManualImporter, FeatureCode.UserAutomaticDataImporter).ConfigureAwait(false))
            {
                // Access failure is answered with a redirect to the FeatureNotEnabled action of
                // the message controller, using an empty id.
                return RedirectToRoute(string.Empty, new
                {
                    controller = NameHelper.Controller(nameof(MessageController)),
                    action = nameof(MessageController.FeatureNotEnabled),
                    id = string.Empty
                });
            }

            // The same membership check as in SwitchDatabaseAsync, answered with the same
            // redirect, so the caller cannot tell a missing feature from a database it may not
            // use.
            var databases = await _databaseRepository.ListDatabasesForUserAsync(userPrincipalities.GetUserId()).ConfigureAwait(false);
            if (!databases.Any(x => x.Key == databaseId))
            {
                return RedirectToRoute(string.Empty, new
                {
                    controller = NameHelper.Controller(nameof(MessageController)),
                    action = nameof(MessageController.FeatureNotEnabled),
                    id = string.Empty
                });
            }

            // The importer list comes from GetAllAsync and does not depend on databaseId beyond
            // the check above.
            var list = await _importerManager.GetAllAsync().ConfigureAwait(false);
            return Ok(list);
        }

        [HttpGet("{userId:Guid}")]
        [IgnoreDatabaseValidation]
        public async Task<IActionResult> GetUsersReadOnlyDatabasesAsync(Guid userId)
        {
            // Principalities are built for the userId in the route, not for the caller, and the
            // manager lists that user's read-only databases.
            var principalities = _userPrincipalityFactory.GetPrincipalities(userId);
            var databases = await _databaseManager.GetUserReadOnlyDatabaseListAsync(principalities).ConfigureAwait(false);
            return Ok(databases);
        }

        [HttpGet("setup/{id}")]
        [RoleAuthorize(Role.AdvancedAdmin)]
        [IgnoreDatabaseValidation]
        public IActionResult GetDatabase(int id)
        {
            // Zero or negative ids, for example id 0, get 400 before the repository is called.
            if (id <= 0)
            {
                return BadRequest();
            }

            var database = _systemDatabaseRepository.GetDatabase(id);

            return Ok(database);
        }

        [HttpPut("setup/{id}")]
        [RoleAuthorize(Role.AdvancedAdmin)]
        [IgnoreDatabaseValidation]
        public IActionResult UpdateDatabase(DatabaseDetails database)
        {
            // The route id is not bound to a parameter; the check uses the Id carried in the
            // request body, so a body Id of 0 gives 400 whatever the route says.
            if (database.Id <= 0)
            {
                return BadRequest();
            }

            var result = _systemDatabaseRepository.UpdateDatabase(database);

            return Ok(result);
        }

        [HttpDelete("setup/{id}")]
        [RoleAuthorize(Role.AdvancedAdmin)]
        [IgnoreDatabaseValidation]
        public IActionResult DeleteDatabase(int id)
        {
            // The id goes straight to the manager, and the action answers 200 with no body once
            // the call returns.
            _databaseManager.DeleteDatabase(id);

            return Ok();
        }

        [HttpPost("setup"), RoleAuthorize(Role.AdvancedAdmin), IgnoreDatabaseValidation]
        public async Task<IActionResult> CreateDatabaseAsync(DatabaseDetails database)
        {
            // The result is a pair: Item1 is the status returned to the client, and Item2
            // identifies the new database for the migrations below.
            var result = _systemDatabaseRepository.AddNewDatabaseToGateway(database);
            // Migrations run for any status except Failed.
            if (result.Item1 != DatabaseStatus.Failed)
            {
                // Both migration services are resolved through the service locator at call time
                // rather than injected into the constructor.
                var objectAccessRolePermissionMigrationManager = ServiceLocator.Current.Create<IObjectAccessRolePermissionMigrationManager>();
                // The permission migration is awaited to completion before the name migrator runs,
                // so the two never overlap.
                await objectAccessRolePermissionMigrationManager.MigrateDatabaseAsync(result.Item2, database.DisplayName).ConfigureAwait(false);

                var migrator = ServiceLocator.Current.Create<IObligationConditionUDFNameMigrator>();
                migrator.MigrateDatabase(result.Item2);
            }

            // The status is returned whether or not migrations ran.
            return Ok(result.Item1);
        }
    }
}
