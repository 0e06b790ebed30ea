/*
 * Creates and updates saved selections: the selection row is written first, then each linked list
 * (sites, site groups, sample points and their groups and types, variables and suites, data
 * sources and families, sample types, data qualifiers, reports and folders) is stored against the
 * selection id, and last an object log entry is written. AddAsync takes the id the repository
 * assigns and grants the creating user object access to it before any links are saved. UpdateAsync
 * expects selection.Id to be set already. Site groups and sample point types go through the
 * associated-object update service with current and wanted id sets plus link and unlink callbacks.
 * The other lists are handed to their repositories whole, and folders are reconciled here by
 * applying only the differences.
 */
#nullable enable annotations

using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.DataQualifiers;
using RENBEBEX.BOL.Interfaces.Repositories.Data.DataSources;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTypes;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Sites;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;

namespace RENBEBEX.BOL.Managers.Selections
{
    /// <summary>
    /// AddAsync and UpdateFilteredSelectionAsync write into the Selection passed in, so callers see
    /// the new id or the reset fields afterwards; UpdateAsync only reads it.
    /// </summary>
    public class SelectionCreationManager : ISelectionCreationManager
    {
        private readonly ISelectionRepository _selectionRepository;
        private readonly IObjectAccessRepository _objectAccessRepository;
        private readonly IObjectAccessActivationRepository _objectAccessActivationRepository;
        private readonly ISelectionFolderRepository _selectionFolderRepository;
        private readonly IVariableRepository _variableRepository;
        private readonly ISamplePointRepository _samplePointRepository;
        private readonly ISamplePointGroupRepository _samplePointGroupRepository;
        private readonly IDataSourceRepository _dataSourceRepository;
        private readonly IDataSourceFamilyRepository _dataSourceFamilyRepository;
        private readonly ISampleTypeRepository _sampleTypeRepository;
        private readonly ISiteRepository _siteRepository;
        private readonly IVariableSuiteRepository _variableSuiteRepository;
        private readonly IDataQualifierRepository _dataQualifierRepository;
        private readonly IObjectAccessOptionsRepository _objectAccessOptionsRepository;
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly ISelectionReportManager _selectionReportManager;
        private readonly ISiteGroupRepository _siteGroupRepository;
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
        private readonly ISamplePointTypeRepository _samplePointTypeRepository;

        /// <summary>
        /// Only stores the injected dependencies; none is checked for null, so a missing one fails
        /// at the first call that uses it.
        /// </summary>
        public SelectionCreationManager(ISelectionRepository selectionRepository, IObjectAccessRepository objectAccessRepository, IObjectAccessActivationRepository objectAccessActivationRepository, ISelectionFolderRepository selectionFolderRepository, IVariableRepository variableRepository, ISamplePointRepository samplePointRepository, ISamplePointGroupRepository samplePointGroupRepository, IDataSourceRepository dataSourceRepository, IDataSourceFamilyRepository dataSourceFamilyRepository, ISampleTypeRepository sampleTypeRepository, ISiteRepository siteRepository, IVariableSuiteRepository variableSuiteRepository, IDataQualifierRepository dataQualifierRepository, IObjectAccessOptionsRepository objectAccessOptionsRepository, IObjectLogRepository objectLogRepository, ISelectionReportManager selectionReportManager, ISiteGroupRepository siteGroupRepository, IAssociatedObjectUpdateService associatedObjectUpdateService, ISamplePointTypeRepository samplePointTypeRepository)
        {
            _selectionRepository = selectionRepository;
            _objectAccessRepository = objectAccessRepository;
            _objectAccessActivationRepository = objectAccessActivationRepository;
            _selectionFolderRepository = selectionFolderRepository;
            _variableRepository = variableRepository;
            _samplePointRepository = samplePointRepository;
            _samplePointGroupRepository = samplePointGroupRepository;
            _dataSourceRepository = dataSourceRepository;
            _dataSourceFamilyRepository = dataSourceFamilyRepository;
            _sampleTypeRepository = sampleTypeRepository;
            _siteRepository = siteRepository;
            _variableSuiteRepository = variableSuiteRepository;
            _dataQualifierRepository = dataQualifierRepository;
            _objectAccessOptionsRepository = objectAccessOptionsRepository;
            _objectLogRepository = objectLogRepository;
            _selectionReportManager = selectionReportManager;
            _siteGroupRepository = siteGroupRepository;
            _associatedObjectUpdateService = associatedObjectUpdateService;
            _samplePointTypeRepository = samplePointTypeRepository;
        }

        /// <summary>
        /// Reuses an existing filtered selection record: the incoming selection is given that
        /// record's id, marked non-public and stripped of folders before the normal update runs.
        /// Emptying Folders makes UpdateFoldersAsync remove the selection from every folder it is
        /// in. Passing false for isPermanentSelection hands false to the repository update and
        /// skips the Changed log entry.
        /// </summary>
        public async Task UpdateFilteredSelectionAsync(Selection selection, int filteredSelectionId, UserPrincipalities userPrincipalities)
        {
            selection.Id = filteredSelectionId;
            selection.IsPublicSelection = false;
            selection.Folders = new List<KeyValuePair<int, string>>();
            await UpdateAsync(selection, false, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Returns the new id and also stores it in selection.Id, which every later step uses as
        /// the link key. Each await finishes before the next starts, and an exception stops the
        /// sequence where it occurs without undoing the writes already made in this method.
        /// </summary>
        public async Task<int> AddAsync(Selection selection, UserPrincipalities userPrincipalities)
        {
            selection.Id = await _selectionRepository.AddAsync(selection, true, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            // Runs right after the id exists and before any links are saved; the user's existing
            // selection access list is extended by this id.
            await EnsureUserHasAccessToSelectionAsync(selection.Id, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            await _siteRepository.SaveForSelectionAsync(selection.Id, selection.SiteIds, true, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            // An empty current set is passed because a new selection has no site groups yet. The
            // identity lambda serves as the key, and the two-argument callback is a no-op since a
            // plain id link has nothing to update.
            await _associatedObjectUpdateService.UpdateAsync((int id) => id, Enumerable.Empty<int>(), selection.SiteGroupIds, (int id) => _siteGroupRepository.LinkToSelectionAsync(selection.Id, id, userPrincipalities), (int id, int other) => Task.CompletedTask, (int id) => _siteGroupRepository.UnlinkFromSelectionAsync(selection.Id, id, userPrincipalities)).ConfigureAwait(continueOnCapturedContext: false);
            // Sorted by Ordering, then Id to break ties, before the ids are passed on; e.g. (Id 7,
            // Ordering 1), (Id 3, Ordering 2), (Id 5, Ordering 2) gives [7, 3, 5].
            List<int> samplePointIds = (from x in selection.SamplePoints
                                        orderby x.Ordering, x.Id
                                        select x.Id).ToList();
            await _samplePointRepository.SaveForSelectionAsync(selection.Id, samplePointIds, true, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            await _samplePointGroupRepository.SaveForSelectionAsync(selection.Id, selection.SamplePointGroupIds, true, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            // Same pattern as the site groups above, with an empty current set.
            await _associatedObjectUpdateService.UpdateAsync((int id) => id, Enumerable.Empty<int>(), selection.SamplePointTypeIds, (int id) => _samplePointTypeRepository.LinkToSelectionAsync(selection.Id, id, userPrincipalities), (int id, int other) => Task.CompletedTask, (int id) => _samplePointTypeRepository.UnlinkFromSelectionAsync(selection.Id, id, userPrincipalities)).ConfigureAwait(continueOnCapturedContext: false);
            List<int> variableIds = (from x in selection.Variables
                                     orderby x.Ordering, x.Id
                                     select x.Id).ToList();
            await _variableRepository.SaveForSelectionAsync(selection.Id, variableIds, true, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            await _variableSuiteRepository.SaveForSelectionAsync(selection.Id, selection.VariableSuiteIds, true, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            List<int> dataSourceIds = (from x in selection.DataSources
                                       orderby x.Ordering, x.Id
                                       select x.Id).ToList();
            await _dataSourceRepository.SaveForSelectionAsync(selection.Id, dataSourceIds, true, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            // Unlike the neighbouring saves, the family and qualifier saves take no boolean
            // argument.
            await _dataSourceFamilyRepository.SaveForSelectionAsync(selection.Id, selection.DataSourceFamilyIds, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            List<int> sampleTypeIds = (from x in selection.SampleTypes
                                       orderby x.Ordering, x.Id
                                       select x.Id).ToList();
            await _sampleTypeRepository.SaveForSelectionAsync(selection.Id, sampleTypeIds, true, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            await _dataQualifierRepository.SaveForSelectionAsync(selection.Id, selection.DataQualifierIds, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            await _selectionReportManager.UpdateReportsAsync(selection.Id, selection.Reports).ConfigureAwait(continueOnCapturedContext: false);
            // Only the folder ids are passed; the names in the pairs are not used here.
            await UpdateFoldersAsync(selection.Id, selection.Folders.Select((KeyValuePair<int, string> x) => x.Key), userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            // Logged as CreatedManually only after every earlier step has completed, so no entry
            // is written if one of them throws.
            await _objectLogRepository.AddAsync(ObjectType.Selection, selection.Id, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            return selection.Id;
        }

        /// <summary>
        /// Same sequence as AddAsync for an existing selection, except that no access is granted
        /// and the current site groups and sample point types are read first. isPermanentSelection
        /// is passed to the repository and also decides whether a Changed log entry is written.
        /// </summary>
        public async Task UpdateAsync(Selection selection, bool isPermanentSelection, UserPrincipalities userPrincipalities)
        {
            await _selectionRepository.UpdateAsync(selection, isPermanentSelection, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            await _siteRepository.SaveForSelectionAsync(selection.Id, selection.SiteIds, true, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            // Read before the update call so the service gets the links as stored now as the
            // current side, with selection.SiteGroupIds as the wanted side.
            IEnumerable<int> currentSiteGroups = await _siteGroupRepository.GetForSelectionAsync(selection.Id).ConfigureAwait(continueOnCapturedContext: false);
            await _associatedObjectUpdateService.UpdateAsync((int id) => id, currentSiteGroups, selection.SiteGroupIds, (int id) => _siteGroupRepository.LinkToSelectionAsync(selection.Id, id, userPrincipalities), (int id, int other) => Task.CompletedTask, (int id) => _siteGroupRepository.UnlinkFromSelectionAsync(selection.Id, id, userPrincipalities)).ConfigureAwait(continueOnCapturedContext: false);
            List<int> samplePointIds = (from x in selection.SamplePoints
                                        orderby x.Ordering, x.Id
                                        select x.Id).ToList();
            await _samplePointRepository.SaveForSelectionAsync(selection.Id, samplePointIds, true, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            await _samplePointGroupRepository.SaveForSelectionAsync(selection.Id, selection.SamplePointGroupIds, true, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            IEnumerable<int> currentSamplePointTypes = await _samplePointTypeRepository.GetForSelectionAsync(selection.Id).ConfigureAwait(continueOnCapturedContext: false);
            await _associatedObjectUpdateService.UpdateAsync((int id) => id, currentSamplePointTypes, selection.SamplePointTypeIds, (int id) => _samplePointTypeRepository.LinkToSelectionAsync(selection.Id, id, userPrincipalities), (int id, int other) => Task.CompletedTask, (int id) => _samplePointTypeRepository.UnlinkFromSelectionAsync(selection.Id, id, userPrincipalities)).ConfigureAwait(continueOnCapturedContext: false);
            List<int> variableIds = (from x in selection.Variables
                                     orderby x.Ordering, x.Id
                                     select x.Id).ToList();
            await _variableRepository.SaveForSelectionAsync(selection.Id, variableIds, true, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            await _variableSuiteRepository.SaveForSelectionAsync(selection.Id, selection.VariableSuiteIds, true, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            List<int> dataSourceIds = (from x in selection.DataSources
                                       orderby x.Ordering, x.Id
                                       select x.Id).ToList();
            await _dataSourceRepository.SaveForSelectionAsync(selection.Id, dataSourceIds, true, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            await _dataSourceFamilyRepository.SaveForSelectionAsync(selection.Id, selection.DataSourceFamilyIds, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            List<int> sampleTypeIds = (from x in selection.SampleTypes
                                       orderby x.Ordering, x.Id
                                       select x.Id).ToList();
            await _sampleTypeRepository.SaveForSelectionAsync(selection.Id, sampleTypeIds, true, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            await _dataQualifierRepository.SaveForSelectionAsync(selection.Id, selection.DataQualifierIds, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            await _selectionReportManager.UpdateReportsAsync(selection.Id, selection.Reports).ConfigureAwait(continueOnCapturedContext: false);
            await UpdateFoldersAsync(selection.Id, selection.Folders.Select((KeyValuePair<int, string> x) => x.Key), userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);

            // UpdateFilteredSelectionAsync passes false, so filtered selections leave no log
            // entry.
            if (isPermanentSelection)
            {
                await _objectLogRepository.AddAsync(ObjectType.Selection, selection.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            }
        }

        /// <summary>
        /// Makes the selection's folder membership match folderIds. It first removes the selection
        /// from folders no longer listed, then adds it to listed folders it is not yet in, and
        /// leaves folders in both untouched. E.g. current {1, 2} and wanted {2, 3} removes from 1
        /// and adds to 3; an empty folderIds removes it from all current folders.
        /// </summary>
        private async Task UpdateFoldersAsync(int selectionId, IEnumerable<int> folderIds, UserPrincipalities userPrincipalities)
        {
            IEnumerable<KeyValuePair<int, string>> existingFolders = await _selectionFolderRepository.ForSelectionAsync(selectionId).ConfigureAwait(continueOnCapturedContext: false);
            // Materialised once so both loops test against the membership read before any removal,
            // and the repository result is not enumerated again on each Any call.
            existingFolders = existingFolders.ToList();
            // folderIds is re-enumerated by Contains for each existing folder; both callers pass a
            // lazy Select over selection.Folders.
            foreach (KeyValuePair<int, string> existingFolder in existingFolders.Where((KeyValuePair<int, string> x) => !folderIds.Contains(x.Key)))
            {
                await _selectionFolderRepository.RemoveSelectionAsync(existingFolder.Key, selectionId, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            }

            foreach (int folderId in from x in folderIds
                                     where !existingFolders.Any((KeyValuePair<int, string> y) => y.Key == x)
                                     select x)
            {
                await _selectionFolderRepository.AddSelectionAsync(folderId, selectionId, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
            }
        }

        /// <summary>
        /// Adds the new selection id to the creating user's own object-access list for selections.
        /// The user's current entries are read and the id is appended, or a one-item list is
        /// started when there is no Selection entry, and the whole list is saved back; e.g.
        /// existing [4, 9] and new id 12 saves [4, 9, 12]. Selection object access is then
        /// activated for the user only when selections are not managed by folder and the activation
        /// repository reports it enabled.
        /// </summary>
        private async Task EnsureUserHasAccessToSelectionAsync(int selectionId, UserPrincipalities userPrincipalities)
        {
            // The access repository methods take the user id as text alongside Principality.User.
            string userId = userPrincipalities.GetUserId().ToString();
            IDictionary<ObjectType, IEnumerable<int>> accessToObjects = await _objectAccessRepository.GetSelectedObjectsAsync(Principality.User, userId).ConfigureAwait(continueOnCapturedContext: false);
            List<int> selectionIds;

            if (accessToObjects.ContainsKey(ObjectType.Selection))
            {
                // ToList makes a new list, so the id is appended without touching the sequence
                // held in the dictionary.
                selectionIds = accessToObjects[ObjectType.Selection].ToList();
                selectionIds.Add(selectionId);
            }
            else
            {
                selectionIds = new List<int>()
                {
                    selectionId
                };
            }

            await _objectAccessRepository.SaveAsync(Principality.User, userId, ObjectType.Selection, selectionIds, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);

            // The folder-management option is checked after the save, so the access entry above is
            // written in either mode.
            var accessOptions = await _objectAccessOptionsRepository.GetAsync().ConfigureAwait(continueOnCapturedContext: false);

            if (!accessOptions.ManageSelectionsByFolder)
            {
                bool isObjectAccessEnabled = await _objectAccessActivationRepository.CheckObjectAccessEnabledForUserAndObjectTypeAsync(userPrincipalities, ObjectType.Selection).ConfigureAwait(continueOnCapturedContext: false);
                if (isObjectAccessEnabled)
                {
                    await _objectAccessActivationRepository.ActivateObjectTypeAsync(Principality.User, userId, ObjectType.Selection, userPrincipalities).ConfigureAwait(continueOnCapturedContext: false);
                }
            }
        }
    }
}
