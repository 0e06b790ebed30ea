/*
 * Serves object-level access data, always per database. Every repository is obtained through a
 * Func<int, …> factory that takes a database id, so each call names the database it reads. The
 * administrator endpoint walks all data databases and, for each one, gathers the activated object
 * types and selected objects for a principality together with whether monitoring schedules and
 * selection folders can be activated. The two check endpoints work on a single database: one
 * reports whether an object type has access restrictions at all, the other whether the calling
 * user's principalities may reach one object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Responses.Security;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Security
{
    /// <summary>
    ///     Used to enforce object level security.
    /// </summary>
    [ApiController]
    public class ObjectAccessApiController : ControllerBase
    {
        /// <summary>
        /// Each Func field takes a database id and returns the repository used for that database;
        /// all reads in this controller go through these factories except the database list itself.
        /// </summary>
        private readonly Func<int, IObjectAccessActivationRepository> _funcObjectAccessActivationRepository;
        private readonly Func<int, IObjectAccessRepository> _funcObjectAccessRepository;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly Func<int, IMonitoringScheduleRepository> _funcMonitoringScheduleRepository;
        private readonly IDataDatabaseRepository _dataDatabaseRepository;
        private readonly Func<int, IObjectAccessOptionsRepository> _funcObjectAccessOptionsRepository;

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="dataDatabaseRepository"></param>
        /// <param name="funcObjectAccessActivationRepository"></param>
        /// <param name="funcObjectAccessRepository"></param>
        /// <param name="userPrincipalityFactory"></param>
        /// <param name="funcMonitoringScheduleRepository"></param>
        /// <param name="funcObjectAccessOptionsRepository"></param>
        public ObjectAccessApiController(IDataDatabaseRepository dataDatabaseRepository, Func<int, IObjectAccessActivationRepository> funcObjectAccessActivationRepository, Func<int, IObjectAccessRepository> funcObjectAccessRepository, IUserPrincipalityFactory userPrincipalityFactory, Func<int, IMonitoringScheduleRepository> funcMonitoringScheduleRepository, Func<int, IObjectAccessOptionsRepository> funcObjectAccessOptionsRepository)
        {
            _funcObjectAccessActivationRepository = funcObjectAccessActivationRepository;
            _dataDatabaseRepository = dataDatabaseRepository;
            _funcObjectAccessRepository = funcObjectAccessRepository;
            _userPrincipalityFactory = userPrincipalityFactory;
            _funcMonitoringScheduleRepository = funcMonitoringScheduleRepository;
            _funcObjectAccessOptionsRepository = funcObjectAccessOptionsRepository;
        }

        /// <summary>
        ///     Gets all object access restrictions for the requested <paramref name="principality"/> and <paramref name="principalityObjectId"/>.
        /// </summary>
        /// <param name="principality"></param>
        /// <param name="principalityObjectId"></param>
        /// <returns></returns>
        [RoleAuthorize(Role.GlobalAdministrator)]
        [IgnoreDatabaseValidation]
        [HttpGet("api/objectaccess/principality/{principality}/object/{principalityObjectId}")]
        public async Task<IActionResult> GetObjectAccessAsync(Principality principality, string principalityObjectId)
        {
            // The principality and object id from the route are copied back into the response so
            // the client can match it to its request.
            var response = new ObjectAccessResponse();
            response.Principality = principality;
            response.PrincipalityObjectId = principalityObjectId;

            var databases = new List<ObjectAccessDatabaseResponse>();

            // One entry is produced per database returned here; with no databases, DatabaseDetails
            // is an empty list.
            var allDatabases = await _dataDatabaseRepository.GetAllAsync().ConfigureAwait(false);
            foreach (var database in allDatabases)
            {
                var details = new ObjectAccessDatabaseResponse() { DatabaseId = database.Id };
                // Repositories are created per database and the calls are awaited one after
                // another, so the total time grows with the number of databases.
                details.ActivatedObjectTypes = await _funcObjectAccessActivationRepository(database.Id).GetActivatedObjectTypesAsync(principality, principalityObjectId).ConfigureAwait(false);
                details.SelectedItems = await _funcObjectAccessRepository(database.Id).GetSelectedObjectsAsync(principality, principalityObjectId).ConfigureAwait(false);
                // AddRange requires ObjectAccessDatabaseResponse to start CanActivate as a
                // non-null collection, since nothing here creates it.
                details.CanActivate.AddRange(await GetActivationDetailsAsync(database.Id).ConfigureAwait(false));

                databases.Add(details);
            }

            response.DatabaseDetails = databases;

            return Ok(response);
        }

        /// <summary>
        ///     Returns <b>True</b> if the requested <paramref name="objectType"/> has object access restrictions; <b>False</b> otherwise.
        /// </summary>
        /// <param name="databaseId"></param>
        /// <param name="objectType"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("api/{databaseId:int}/objectaccess/{objectType:int}")]
        public async Task<IActionResult> CheckObjectAccessRestrictedAsync(int databaseId, ObjectType objectType)
        {
            // This check takes only the object type and database; the current user is not
            // considered, unlike CheckObjectAccessAsync below.
            var objectAccessRestricted = await _funcObjectAccessRepository(databaseId).CheckObjectAccessRestrictedAsync(objectType).ConfigureAwait(false);

            return Ok(objectAccessRestricted);
        }

        /// <summary>
        ///     Returns <b>True</b> if the current user has access to the requested <paramref name="objectType"/> and <paramref name="objectId"/>; <b>False</b> otherwise.
        /// </summary>
        /// <param name="databaseId"></param>
        /// <param name="objectType"></param>
        /// <param name="objectId"></param>
        /// <returns></returns>
        [HttpGet]
        [Route("api/{databaseId:int}/objectaccess/{objectType:int}/{objectId:int}")]
        public async Task<IActionResult> CheckObjectAccessAsync(int databaseId, ObjectType objectType, int objectId)
        {
            // The caller's principalities decide the answer, so the same object can give different
            // results for different users.
            var principalities = _userPrincipalityFactory.GetPrincipalities();

            var hasAccessTo = await _funcObjectAccessRepository(databaseId).CheckPermissionAsync(principalities, objectType, objectId).ConfigureAwait(false);

            return Ok(hasAccessTo);
        }

        /// <summary>
        /// Builds exactly two activation entries in a fixed order, monitoring schedule first and
        /// selection folder second, each saying whether object access for that type can be switched
        /// on in the given database.
        /// </summary>
        private async Task<IEnumerable<ObjectAccessActivationReponse>> GetActivationDetailsAsync(int databaseId)
        {
            var response = new List<ObjectAccessActivationReponse>();

            var monitoringSchedules = new ObjectAccessActivationReponse();
            // The entry is added to the list before it is filled in; because it is the same
            // object, the later assignments still show up in the returned list.
            response.Add(monitoringSchedules);
            var monitoringScheduleRepos = _funcMonitoringScheduleRepository(databaseId);
            var names = await monitoringScheduleRepos.GetHierarchyItemsInMultipleFoldersAsync().ConfigureAwait(false);
            monitoringSchedules.ObjectType = ObjectType.MonitoringSchedule;
            // Monitoring schedule access can be turned on only when no hierarchy item sits in more
            // than one folder. Example: if two schedules each appear in two folders, names is
            // non-empty, CanActivate is false, both Values are listed and the message key is set.
            monitoringSchedules.CanActivate = !names.Any();
            if (!monitoringSchedules.CanActivate)
            {
                // The Value of each returned item is what the client sees as the blocking name.
                monitoringSchedules.Names.AddRange(names.Select(x => x.Value));
                monitoringSchedules.Message = "UnableToTurnOnMonitoringScheduleObjectAccess";
            }

            var selectionFolders = new ObjectAccessActivationReponse();
            response.Add(selectionFolders);
            var objectAccessOptionsRepository = _funcObjectAccessOptionsRepository(databaseId);
            var objectAccessOptions = await objectAccessOptionsRepository.GetAsync().ConfigureAwait(false);
            selectionFolders.ObjectType = ObjectType.SelectionFolder;
            // Selection folder activation simply follows the ManageSelectionsByFolder option; when
            // it is false no message or names are attached.
            selectionFolders.CanActivate = objectAccessOptions.ManageSelectionsByFolder;

            return response;
        }
    }
}
