/*
 * Serves endpoints for automatic importers. They list active and deleted import folders, read one
 * importer and its scheduled log, and create, update, delete or restore importers. They also check
 * names and paths for duplicates and list cultures and importers for selection. Read actions call
 * HasImporterAccessAsync themselves and return the redirect from FeatureNotEnabledResult when it
 * fails. Write actions get the caller's principalities from the factory and pass them to the
 * importer manager, while the two validate actions and the importer list query the repository
 * directly.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Importers;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Importers;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Translations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Importers;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Importers;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Services.Infrastructure;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Importing
{
    /// <summary>
    /// There is no role or feature check on the class. The read actions need Admin or an importer
    /// feature, and the actions that change data need Admin plus DataEntry.
    /// </summary>
    [ApiController]
    [Route("api/{databaseId:int}/importers")]
    public class ImporterApiController : ControllerBase
    {
        /// <summary>
        /// Read directly by the duplicate-name check, the duplicate-path check and the importer
        /// list, without going through the manager.
        /// </summary>
        private readonly IAutoImporterRepository _importerRepository;
        private readonly IImporterManager _importerManager;
        private readonly ILanguageManager _languageManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        /// <summary>
        /// Together with the role checker below, this backs HasImporterAccessAsync.
        /// </summary>
        private readonly IFeatureCheckManager _featureCheckManager;
        private readonly IRoleChecker _roleChecker;
        private readonly IMapper _mapper;

        public ImporterApiController(
            IAutoImporterRepository importRepository,
            IImporterManager importerManager,
            ILanguageManager languageManager,
            IUserPrincipalityFactory userPrincipalityFactory,
            IFeatureCheckManager featureCheckManager,
            IRoleChecker roleChecker,
            IMapper mapper)
        {
            _importerRepository = importRepository;
            _importerManager = importerManager;
            _languageManager = languageManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _featureCheckManager = featureCheckManager;
            _roleChecker = roleChecker;
            _mapper = mapper;
        }

        /// <summary>
        /// Grants access when the caller has Admin. Otherwise it asks the feature manager whether
        /// any one of the five importer features is enabled, since the check uses
        /// BooleanCondition.Or. The Admin test comes first, so admins skip the feature lookup.
        /// </summary>
        private async Task<bool> HasImporterAccessAsync()
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            if (_roleChecker.HasAdmin(principalities))
            {
                return true;
            }
            return await _featureCheckManager.HasAccessAsync(principalities, BooleanCondition.Or, FeatureCode.AutoImporters, FeatureCode.ImporterEvents, FeatureCode.AutomaticDataLoading, FeatureCode.Importers, FeatureCode.AutomaticBatchCreationAndValidation).ConfigureAwait(false);
        }

        /// <summary>
        /// Redirects to the FeatureNotEnabled action of the message controller with an empty
        /// message and an empty route name, instead of returning a status code.
        /// </summary>
        private IActionResult FeatureNotEnabledResult()
        {
            return RedirectToRoute(string.Empty, new { controller = NameHelper.Controller("MessageController"), action = "FeatureNotEnabled", message = string.Empty });
        }

        /// <summary>
        /// Each read action of this kind runs the access check before it touches the manager and
        /// returns the redirect when the check fails.
        /// </summary>
        [HttpGet("detailed")]
        public async Task<IActionResult> GetActiveAsync()
        {
            if (!await HasImporterAccessAsync().ConfigureAwait(false))
            {
                return FeatureNotEnabledResult();
            }
            var folders = await _importerManager.GetActiveFoldersAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<AutoImportFolderResponse>>(folders));
        }

        /// <summary>
        /// Same as the active list, but for deleted folders; a deleted importer can be brought back
        /// through the restore action.
        /// </summary>
        [HttpGet("detailed/deleted")]
        public async Task<IActionResult> GetDeletedAsync()
        {
            if (!await HasImporterAccessAsync().ConfigureAwait(false))
            {
                return FeatureNotEnabledResult();
            }
            var folders = await _importerManager.GetDeletedFoldersAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<AutoImportFolderResponse>>(folders));
        }

        /// <summary>
        /// Guarded only by the AutoImporters feature attribute, not by HasImporterAccessAsync, so
        /// the Admin role alone does not bypass it here.
        /// </summary>
        [HttpGet("cultures")]
        [FeatureAuthorize(FeatureCode.AutoImporters)]
        public async Task<IActionResult> GetImporterCulturesAsync()
        {
            var cultures = await _languageManager.GetSelectableLanguagesAsync().ConfigureAwait(false);
            // Each culture's label shows 1000.1 formatted in that culture, so its group and
            // decimal separators are visible. A language named English with code en-US gives
            // "English (1,000.1)", and code de-DE formats as "1.000,1". GetCultureInfo throws for
            // a code that .NET does not know as a culture.
            const double formatValue = 1000.1;
            return Ok(cultures.Select(x => new KeyValuePair<string, string>(x.Code, $"{x.Name} ({formatValue.ToString("#,##.##", CultureInfo.GetCultureInfo(x.Code))})")));
        }

        /// <summary>
        /// Returns one importer, mapped to AutoImportResponse, after the access check.
        /// </summary>
        [HttpGet("{id:int}")]
        public async Task<IActionResult> GetAsync(int id)
        {
            if (!await HasImporterAccessAsync().ConfigureAwait(false))
            {
                return FeatureNotEnabledResult();
            }
            var data = await _importerManager.GetAsync(id).ConfigureAwait(false);
            return Ok(_mapper.Map<AutoImportResponse>(data));
        }

        [HttpGet("{importerId:int}/log")]
        public async Task<IActionResult> GetScheduledImportLogAsync(int importerId)
        {
            if (!await HasImporterAccessAsync().ConfigureAwait(false))
            {
                return FeatureNotEnabledResult();
            }
            // The log object from the manager is returned as it is, without mapping.
            var log = await _importerManager.GetScheduledImportLogAsync(importerId).ConfigureAwait(false);
            return Ok(log);
        }

        /// <summary>
        /// The manager receives the id together with the caller's principalities; the restore
        /// action below has the same shape for bringing a deleted importer back.
        /// </summary>
        [HttpDelete("{id:int}")]
        [RoleAuthorize(Role.Admin)]
        [FeatureAuthorize(FeatureCode.DataEntry)]
        public async Task<IActionResult> DeleteAsync(int id)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            await _importerManager.DeleteAsync(id, userPrincipalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpPut("{id:int}/restore")]
        [RoleAuthorize(Role.Admin)]
        [FeatureAuthorize(FeatureCode.DataEntry)]
        public async Task<IActionResult> RestoreAsync(int id)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            await _importerManager.RestoreAsync(id, userPrincipalities).ConfigureAwait(false);
            return Ok();
        }

        /// <summary>
        /// The importer to update is whatever AutoImport the mapper builds from the request, and it
        /// is passed with the principalities.
        /// </summary>
        [HttpPut("{id:int}")]
        [RoleAuthorize(Role.Admin)]
        [FeatureAuthorize(FeatureCode.DataEntry)]
        public async Task<IActionResult> UpdateAsync(AutoImportRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var importer = _mapper.Map<AutoImport>(request);
            await _importerManager.UpdateAsync(importer, userPrincipalities).ConfigureAwait(false);
            return Ok();
        }

        /// <summary>
        /// ClonedId from the request is passed along with the new importer, and the id returned by
        /// the manager is sent back to the client.
        /// </summary>
        [HttpPost("")]
        [RoleAuthorize(Role.Admin)]
        [FeatureAuthorize(FeatureCode.DataEntry)]
        public async Task<IActionResult> AddAsync(AutoImportRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var importer = _mapper.Map<AutoImport>(request);
            int id = await _importerManager.AddAsync(importer, userPrincipalities, request.ClonedId).ConfigureAwait(false);
            return Ok(id);
        }

        [HttpPost("validatename")]
        [RoleAuthorize(Role.Admin)]
        [FeatureAuthorize(FeatureCode.DataEntry)]
        public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] ValidateObjectRequest validateObject)
        {
            // A null result means no importer has this name. Otherwise the response carries the
            // existing id and its deleted flag, so the client can tell a clash with a deleted
            // importer.
            var duplicate = await _importerRepository.GetDuplicateByNameAsync(validateObject.Name).ConfigureAwait(false);

            ObjectExistsResponse result;
            if (duplicate == null)
            {
                result = new ObjectExistsResponse
                {
                    Exists = false
                };
            }
            else
            {
                result = new ObjectExistsResponse
                {
                    ExistingObjectId = duplicate.ID,
                    Exists = true,
                    IsDeleted = duplicate.bDeleted
                };
            }

            return Ok(result);
        }

        [HttpPost("validatepath")]
        [RoleAuthorize(Role.Admin)]
        [FeatureAuthorize(FeatureCode.DataEntry)]
        public async Task<IActionResult> ValidateExistenceByPathAsync([FromBody] ValidateImporterPathRequest request)
        {
            // CurrentImporterId goes to the repository along with the path. A duplicate that is
            // found is reported with IsDeleted set to false, because this result has no deleted
            // flag to copy.
            var duplicate = await _importerRepository.GetDuplicateByPathAsync(request.Path, request.CurrentImporterId).ConfigureAwait(false);

            ObjectExistsResponse result;
            if (duplicate == null)
            {
                result = new ObjectExistsResponse
                {
                    Exists = false
                };
            }
            else
            {
                result = new ObjectExistsResponse
                {
                    ExistingObjectId = duplicate.Id,
                    Exists = true,
                    IsDeleted = false
                };
            }

            return Ok(result);
        }

        /// <summary>
        /// excludeInternal defaults to false, so without that query value every importer the
        /// repository returns is listed.
        /// </summary>
        [HttpGet("")]
        public async Task<IActionResult> GetImportersAsync(bool excludeInternal = false)
        {
            if (!await HasImporterAccessAsync().ConfigureAwait(false))
            {
                return FeatureNotEnabledResult();
            }

            var importers = await _importerRepository.GetAllAsync().ConfigureAwait(false);

            if (excludeInternal)
            {
                // Keeps only importers with a positive Id, so zero and negative ids are dropped;
                // for example, ids -1, 0 and 5 leave just 5.
                importers = importers.Where(a => a.Id > 0);
            }

            // The remaining importers are mapped to StringListItemsResponse entries.
            var result = _mapper.Map<IEnumerable<StringListItemsResponse>>(importers);

            return Ok(result);
        }
    }
}
