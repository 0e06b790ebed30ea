/*
 * Backs manual data entry. It supplies the sources, sample points, sample types, variables and
 * variable options available under the caller's current selection, reads and saves the caller's
 * display preferences, and records submitted values. Most lookups first resolve the current
 * selection id from the caller's principality, and several synchronous actions block on that async
 * call. Posting checks every entry against the selection, creates one batch and commits each entry
 * through an object from the factory. It then marks the batch imported with the count of committed
 * rows and runs the threshold breach check on that batch.
 */
namespace RENBEBEX.PrinoNex.Controllers.api
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Threading.Tasks;
    using RENBEBEX.BOL.ClientData.DataSources;
    using RENBEBEX.BOL.ClientData.ManualDataEntry;
    using RENBEBEX.BOL.ClientData.SitesSamplePoints;
    using RENBEBEX.BOL.ClientData.Variables;
    using RENBEBEX.BOL.Domain.Enums.Importing;
    using RENBEBEX.BOL.Domain.Enums.Security;
    using RENBEBEX.BOL.Domain.Options;
    using RENBEBEX.BOL.Domain.Users;
    using RENBEBEX.BOL.Interfaces;
    using RENBEBEX.BOL.Interfaces.Managers.Security;
    using RENBEBEX.BOL.Interfaces.Managers.Users;
    using RENBEBEX.BOL.Interfaces.Repositories.Data.BatchImporters;
    using RENBEBEX.BOL.Interfaces.Repositories.Data.Data;
    using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
    using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
    using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
    using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
    using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
    using RENBEBEX.PrinoNex.Attributes;
    using RENBEBEX.PrinoNex.Models.Requests.ManualDataEntry;
    using Microsoft.AspNetCore.Mvc;
    using RENBEBEX.BOL.Interfaces.Services.Security;
    using IUserProfile = RENBEBEX.BOL.ClientData.ManualDataEntry.IUserProfile;
    using UserProfile = RENBEBEX.BOL.ClientData.ManualDataEntry.UserProfile;
    using IRoleChecker = RENBEBEX.BOL.Interfaces.Services.Security.IRoleChecker;

    /// <summary>
    /// Controller for managing data entry.
    /// </summary>
    [ApiController]
    [FeatureAuthorize(FeatureCode.ManualDataEntry)]
    [UnchangedCase]
    [Route("api/ManualDataEntry")]
    public class ManualDataEntryApiController : ControllerBase
    {
        private readonly ISettings _settings;
        private readonly ILegacySelectionRepository _selectionRepository;
        /// <summary>
        /// Shared data-entry repository used for lookups, permission lists and batch creation
        /// rather than for holding a row's values.
        /// </summary>
        private readonly ILegacyDataEntryRepository _dataEntry;
        private readonly IImportProcessorBatchRepository _importProcessorBatchRepository;
        private readonly IThresholdRepository _thresholdRepository;
        private readonly IRoleChecker _roleChecker;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IUserConfigurationManager _userConfigurationManager;
        private readonly IVariableRepository _variableRepository;
        private readonly IDataEntryOptionsRepository _dataEntryOptionsRepository;
        private readonly IUserPersonalSettingsRepository _userPersonalSettingsRepository;
        /// <summary>
        /// Invoked once per posted row to get the object that holds and commits that row's values.
        /// </summary>
        private readonly Func<ILegacyDataEntryRepository> _dataEntryFunc;

        public ManualDataEntryApiController(
            ISettings settings,
            ILegacySelectionRepository selectionRepository,
            ILegacyDataEntryRepository dataEntry,
            IImportProcessorBatchRepository importProcessorBatchRepository,
            IThresholdRepository thresholdRepository,
            IRoleChecker roleChecker,
            IUserPrincipalityFactory userPrincipalityFactory,
            IUserConfigurationManager userConfigurationManager,
            IVariableRepository variableRepository,
            IDataEntryOptionsRepository dataEntryOptionsRepository,
            IUserPersonalSettingsRepository userPersonalSettingsRepository,
            Func<ILegacyDataEntryRepository> dataEntryFunc)
        {
            _settings = settings;
            _selectionRepository = selectionRepository;
            _dataEntry = dataEntry;
            _importProcessorBatchRepository = importProcessorBatchRepository;
            _thresholdRepository = thresholdRepository;
            _roleChecker = roleChecker;
            _userPrincipalityFactory = userPrincipalityFactory;
            _userConfigurationManager = userConfigurationManager;
            _variableRepository = variableRepository;
            _dataEntryOptionsRepository = dataEntryOptionsRepository;
            _userPersonalSettingsRepository = userPersonalSettingsRepository;
            _dataEntryFunc = dataEntryFunc;
        }

        /// <summary>
        /// For the parts selection tree for manual data entry.
        /// </summary>
        /// <returns>List of Data Sources.</returns>
        [HttpGet("GetListOfSources")]
        public List<DataSourceShort> GetListOfDataSources()
        {
            var userPrincipalities = this._userPrincipalityFactory.GetPrincipalities();
            // The action is synchronous, so it blocks on the async selection lookup with
            // GetAwaiter().GetResult(); the sample point and sample type lists do the same.
            var selectionId = this._userConfigurationManager.GetCurrentSelectionIdAsync(userPrincipalities).GetAwaiter().GetResult();
            return this._selectionRepository.GetDataSources(selectionId);
        }

        /// <summary>
        /// For the parts selection tree for manual data entry.
        /// </summary>
        /// <returns>List of Sample Points.</returns>
        [HttpGet("GetListOfSamplePoints")]
        public List<SamplePointShort> GetListOfSamplePoints()
        {
            var userPrincipalities = this._userPrincipalityFactory.GetPrincipalities();
            var selectionId = this._userConfigurationManager.GetCurrentSelectionIdAsync(userPrincipalities).GetAwaiter().GetResult();
            return this._selectionRepository.GetSamplePoints(selectionId);
        }

        /// <summary>
        /// Gets the user saved preferences for Manual Data Entry.
        /// </summary>
        /// <returns>The preferences.</returns>
        [HttpGet("GetUserProfilePreferences")]
        public async Task<IUserProfile> GetUserProfilePreferences()
        {
            var userPrincipalities = this._userPrincipalityFactory.GetPrincipalities();
            // The caller's stored personal settings supply the saved display flags.
            var user = await _userPersonalSettingsRepository.GetAsync(userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
            var profile = new UserProfile
            {
                MDE_ShowAllVariables = user.MDEShowAllVariables.GetValueOrDefault(),
                MDE_showAllVariablesStyle = _roleChecker.HasSupervisor(userPrincipalities, _settings.CurrentDatabaseID),
                MDE_ShowSampleReferences = user.MDEShowSampleReferences.GetValueOrDefault(),
                MDE_ShowSampleTypeColumn = user.MDEShowSampleTypeColumn.GetValueOrDefault(),
                MDE_ShowTimeColumn = user.MDEShowTimeColumn.GetValueOrDefault(),
            };

            var options = await this._dataEntryOptionsRepository.GetAsync().ConfigureAwait(false);
            // Whether time must be entered comes from the shared data-entry options, not from the
            // user.
            profile.TimeIsCompulsory = options.TimeCompulsory;

            return profile;
        }

        [HttpGet("GetListOfSampleTypes")]
        public List<SampleTypeShort> GetListOfSampleTypes()
        {
            var userPrincipalities = this._userPrincipalityFactory.GetPrincipalities();
            var selectionId = this._userConfigurationManager.GetCurrentSelectionIdAsync(userPrincipalities).GetAwaiter().GetResult();
            return this._dataEntry.GetSampleTypeListBySelection(selectionId);
        }

        [HttpGet("GetListOfVariables")]
        public async Task<IActionResult> GetListOfVariablesAsync(int samplepointID, bool showAllVariables, string sDate, bool showTimeCol, bool showSampleRefCol, bool showSampleTypeCol)
        {
            var principalities = this._userPrincipalityFactory.GetPrincipalities();
            // The date is parsed with the current culture before any settings are written, so a
            // bad date leaves the stored preferences unchanged and returns 400 with
            // FailedToParseDate.
            if (!DateTime.TryParse(sDate, out var manualDataEntryDate))
            {
                return this.BadRequest("FailedToParseDate");
            }

            // The four display flags sent with the query are saved as the user's preferences, and
            // GetUserProfilePreferences later returns them.
            var user = await this._userPersonalSettingsRepository.GetAsync(principalities.GetUpdateParameters()).ConfigureAwait(false);
            user.MDEShowAllVariables = showAllVariables;
            user.MDEShowSampleReferences = showSampleRefCol;
            user.MDEShowTimeColumn = showTimeCol;
            user.MDEShowSampleTypeColumn = showSampleTypeCol;
            await this._userPersonalSettingsRepository.UpdateAsync(user, principalities.GetUpdateParameters()).ConfigureAwait(false);

            var selectionId = await this._userConfigurationManager.GetCurrentSelectionIdAsync(principalities).ConfigureAwait(false);
            // Variables are listed for the current selection, the chosen sample point and the
            // parsed date, with showAllVariables passed through.
            return this.Ok(this._selectionRepository.GetVariablesForManualDataEntry(
                principalities,
                selectionId,
                samplepointID,
                showAllVariables,
                manualDataEntryDate));
        }

        [HttpGet("GetVariableOptions")]
        public async Task<IEnumerable<KeyValuePair<string, string>>> GetVariableOptionsAsync(int lVariableId)
        {
            // Options are requested for the current culture's name, e.g. en-GB.
            return await this._variableRepository.GetVariableOptionsAsync(lVariableId, CultureInfo.CurrentCulture.Name).ConfigureAwait(false);
        }

        /// <summary>
        /// To upload the manual data entry.
        /// </summary>
        /// <param name="newEntries">List of data Entry Values.</param>
        /// <returns>Import status.</returns>
        [HttpPost("")]
        public IActionResult Post([FromBody]List<DataEntryRequest> newEntries)
        {
            var userPrincipalities = this._userPrincipalityFactory.GetPrincipalities();
            // The current selection scopes both the permission checks and the batch.
            var selectionId = this._userConfigurationManager.GetCurrentSelectionIdAsync(userPrincipalities).GetAwaiter().GetResult();
            var selectionData = this._selectionRepository.GetSelection(selectionId);

            // Every entry is checked before a batch exists, so one disallowed sample point or
            // variable rejects the whole request with 400 before anything is written.
            foreach (var entryData in newEntries)
            {
                // lVariableID is converted to int with the invariant culture for the variable
                // check.
                int checkVariableId = Convert.ToInt32(entryData.lVariableID, CultureInfo.InvariantCulture);
                // An empty list from either check means the selection does not allow that sample
                // point or variable.
                if (this._dataEntry.sproc_WEB_Selection_List_SamplePointCHECKSECURITY(selectionData.lSelectionID, entryData.lSamplePointID).Count == 0
                    || this._dataEntry.sproc_WEB_Selection_List_VariableCHECKSECURITY(selectionData.lSelectionID, checkVariableId).Count == 0)
                {
                    return this.BadRequest();
                }
            }

            // One batch, created for the selection's store name and id, collects every row of this
            // post; an empty list still creates a batch, which ends up marked imported with 0
            // records.
            int batchId = this._dataEntry.CreateMDEBatch(
                selectionData.sSelectionStoreName,
                selectionData.lSelectionID);
            int countedRecords = 0;

            foreach (var entryData in newEntries)
            {
                // Each row gets its own object from the factory, and that object carries the row's
                // values into the commit.
                var dataEntry = _dataEntryFunc.Invoke();
                // The batch id is stored as invariant-culture text; e.g. 1234 becomes "1234".
                dataEntry.lBatchID = Convert.ToString(batchId, CultureInfo.InvariantCulture);

                // set date
                dataEntry.dtDate = entryData.dtDate;
                dataEntry.dtTime = entryData.dtTime;
                dataEntry.lSamplePointID = entryData.lSamplePointID;
                dataEntry.lSampleTypeID = entryData.lSampleTypeID;
                dataEntry.lSourceID = entryData.lSourceID;
                dataEntry.lVariableID = entryData.lVariableID;
                dataEntry.sComment = entryData.sComment;
                dataEntry.sSampleRef = entryData.sSampleRef;
                dataEntry.sText = entryData.sText;

                int variableId = Convert.ToInt32(entryData.lVariableID, CultureInfo.InvariantCulture);
                int samplePointId = entryData.lSamplePointID;
                int lSelectionId = selectionData.lSelectionID;
                // These lists repeat the first pass's checks; the else branch answers 400 only if
                // a list comes back empty this time.
                List<int> permittedSamplePoints = this._dataEntry.sproc_WEB_Selection_List_SamplePointCHECKSECURITY(lSelectionId, samplePointId);
                List<int> permittedVariables = this._dataEntry.sproc_WEB_Selection_List_VariableCHECKSECURITY(lSelectionId, variableId);

                if (permittedSamplePoints.Count > 0 && permittedVariables.Count > 0)
                {
                    // Settings are assigned before CommitData is called with the selection's store
                    // name, id and the variable repository.
                    dataEntry.AssignSettings(this._settings);
                    // Only rows for which CommitData returns true are counted; e.g. five entries
                    // with one false commit give a count of 4.
                    if (dataEntry.CommitData(selectionData.sSelectionStoreName, selectionData.lSelectionID, this._variableRepository))
                    {
                        countedRecords++;
                    }
                }
                else
                {
                    return this.BadRequest();
                }
            }

            // The batch is marked Imported with the counted rows and 0 as the last argument,
            // whatever the count.
            _importProcessorBatchRepository.UpdateBatchStatus(batchId, ImportStatus.Imported, countedRecords, 0);

            // The breach check is waited on synchronously after the status update, so the response
            // waits for it and any exception it throws ends the request.
            _thresholdRepository.CheckBatchForBreachesAsync(batchId).GetAwaiter().GetResult();

            // return success
            return this.Ok(countedRecords);
        }
    }
}
