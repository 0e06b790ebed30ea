/*
 * Builds a fully populated Selection from its stored header. LoadAsync fetches the header first.
 * It then fills the sites, sample points, variables, data sources, sample types, qualifiers,
 * reports and folders from one repository or manager each, always keyed by the same selection id.
 * It then derives the ownership and filter flags for the calling user. GetSummaryAsync combines
 * the stored summary with the global data options to flag large selections.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.DataQualifiers;
using RENBEBEX.BOL.Interfaces.Repositories.Data.DataSources;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTypes;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Sites;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Objects;

namespace RENBEBEX.BOL.Managers.Selections
{
    public class SelectionLoadManager : ISelectionLoadManager
    {
        private readonly ISelectionRepository _selectionRepository;
        private readonly ISamplePointRepository _samplePointRepository;
        private readonly ISiteRepository _siteRepository;
        private readonly IVariableRepository _variableRepository;
        private readonly ISamplePointGroupRepository _samplePointGroupRepository;
        private readonly IVariableSuiteRepository _variableSuiteRepository;
        private readonly IDataQualifierRepository _dataQualifierRepository;
        private readonly IDataSourceRepository _dataSourceRepository;
        private readonly IDataSourceFamilyRepository _dataSourceFamilyRepository;
        private readonly ISampleTypeRepository _sampleTypeRepository;
        private readonly ISelectionFolderRepository _selectionFolderRepository;
        private readonly ISelectionReportManager _selectionReportManager;
        private readonly IUsersRepository _usersRepository;
        private readonly IDataOptionsRepository _dataOptionsRepository;
        private readonly ISiteGroupRepository _siteGroupRepository;
        private readonly ISamplePointTypeRepository _samplePointTypeRepository;

        public SelectionLoadManager(ISelectionRepository selectionRepository, ISamplePointRepository samplePointRepository, ISiteRepository siteRepository,
                                    IVariableRepository variableRepository, ISamplePointGroupRepository samplePointGroupRepository,
                                    IVariableSuiteRepository variableSuiteRepository, IDataQualifierRepository dataQualifierRepository,
                                    IDataSourceRepository dataSourceRepository, IDataSourceFamilyRepository dataSourceFamilyRepository,
                                    ISampleTypeRepository sampleTypeRepository, ISelectionFolderRepository selectionFolderRepository,
                                    ISelectionReportManager selectionReportManager, IUsersRepository usersRepository,
                                    IDataOptionsRepository dataOptionsRepository, ISiteGroupRepository siteGroupRepository,
                                    ISamplePointTypeRepository samplePointTypeRepository)
        {
            _selectionRepository = selectionRepository;
            _samplePointRepository = samplePointRepository;
            _siteRepository = siteRepository;
            _variableRepository = variableRepository;
            _samplePointGroupRepository = samplePointGroupRepository;
            _variableSuiteRepository = variableSuiteRepository;
            _dataQualifierRepository = dataQualifierRepository;
            _dataSourceRepository = dataSourceRepository;
            _dataSourceFamilyRepository = dataSourceFamilyRepository;
            _sampleTypeRepository = sampleTypeRepository;
            _selectionFolderRepository = selectionFolderRepository;
            _selectionReportManager = selectionReportManager;
            _usersRepository = usersRepository;
            _dataOptionsRepository = dataOptionsRepository;
            _siteGroupRepository = siteGroupRepository;
            _samplePointTypeRepository = samplePointTypeRepository;
        }

        public async Task<Selection> LoadAsync(int selectionId, UserPrincipalities userPrincipalities)
        {
            // An unknown id comes back as null, and every population step is skipped.
            var selection = await _selectionRepository.GetAsync(selectionId).ConfigureAwait(false);
            if (selection != null)
            {
                // The calls are awaited one after another, not in parallel, so the total time is
                // the sum of all these lookups.
                selection.SiteIds = await _siteRepository.GetForSelectionAsync(selectionId).ConfigureAwait(false);
                // Unlike the other properties, SiteGroupIds is appended to rather than replaced.
                // The list returned by GetAsync must therefore already be non-null, and anything
                // it already holds is kept.
                selection.SiteGroupIds.AddRange(await _siteGroupRepository.GetForSelectionAsync(selectionId).ConfigureAwait(false));
                selection.SamplePoints = await _samplePointRepository.GetForSelectionAsync(selectionId).ConfigureAwait(false);
                selection.SamplePointGroupIds = await _samplePointGroupRepository.GetForSelectionAsync(selectionId).ConfigureAwait(false);
                selection.SamplePointTypeIds = await _samplePointTypeRepository.GetForSelectionAsync(selectionId).ConfigureAwait(false);
                selection.Variables = await _variableRepository.GetForSelectionAsync(selectionId).ConfigureAwait(false);
                selection.VariableSuiteIds = await _variableSuiteRepository.GetForSelectionAsync(selectionId).ConfigureAwait(false);
                selection.DataSources = await _dataSourceRepository.GetForSelectionAsync(selectionId).ConfigureAwait(false);
                selection.DataSourceFamilyIds = await _dataSourceFamilyRepository.GetForSelectionAsync(selectionId).ConfigureAwait(false);
                selection.SampleTypes = await _sampleTypeRepository.GetForSelectionAsync(selectionId).ConfigureAwait(false);
                selection.DataQualifierIds = await _dataQualifierRepository.GetForSelectionAsync(selectionId).ConfigureAwait(false);
                // Report names come from the report manager rather than a repository. That call
                // makes its own configuration lookup for the manager's database.
                selection.Reports = await _selectionReportManager.LoadReportsAsync(selectionId).ConfigureAwait(false);
                selection.Folders = await _selectionFolderRepository.ForSelectionAsync(selectionId).ConfigureAwait(false);
                // An owner id of 0 marks a selection as public. For example, UserId 0 gives
                // IsPublicSelection true.
                selection.IsPublicSelection = selection.UserId == 0;
                // A selection is the caller's own private one when its owner id equals the desktop
                // user id taken from the principalities.
                selection.IsMyPrivateSelection = selection.UserId == userPrincipalities.GetDesktopUserId();
                var selectionIdForTemporaryQuery = await _usersRepository.GetTemporarySelectionIdAsync(userPrincipalities.GetDesktopUserId()).ConfigureAwait(false);
                // Each user has one temporary selection id stored against them. IsFiltered is true
                // only when the loaded selection is that one.
                selection.IsFiltered = selection.Id == selectionIdForTemporaryQuery;

                // The user lookup runs only when an updater is recorded. If that user is not
                // found, UpdateUsername becomes an empty string rather than null.
                if (selection.UpdateUserId.HasValue)
                {
                    var user = await _usersRepository.GetByIdAsync(selection.UpdateUserId.GetValueOrDefault()).ConfigureAwait(false);
                    selection.UpdateUsername = user?.Name ?? string.Empty;
                }
            }
            return selection;
        }

        public async Task<SelectionSummary> GetSummaryAsync(int selectionId)
        {
            // The summary and the options are used without a null check, so both repositories must
            // return an object.
            var summary = await _selectionRepository.GetSummaryAsync(selectionId).ConfigureAwait(false);
            var options = await _dataOptionsRepository.GetAsync().ConfigureAwait(false);
            // The comparison is strictly greater than. With a threshold of 100000, 100000 data
            // points is not large but 100001 is.
            summary.IsLargeSelection = summary.DataPoints > options.LargeSelectionWarningThreshold;
            return summary;
        }
    }
}
