/*
 * Applies a user's resolution choices to one imported record. ResolveAsync saves the record, then,
 * for each field whose resolution is set (site, sample point, variable, sample type, data source,
 * sample reference, lab reference), calls a private helper. Each helper picks a repository
 * ResolveAsync overload by the chosen scope, and for CreateAlias it also stores the original text
 * as an alias of the chosen object. The CanCreate…Alias methods let callers check a value with the
 * matching repository before choosing that option. Every call is awaited in turn, and the run ends
 * by resyncing the matching sample, if one was found, and logging a change.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.BOL.Domain.Importing;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Importing;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Aliases;
using RENBEBEX.BOL.Interfaces.Repositories.Data.DataSources;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Importing;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTypes;
using RENBEBEX.BOL.Interfaces.Repositories.Data.LabRefs;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Samples;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Sites;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;

namespace RENBEBEX.BOL.Managers.Importing
{
    /// <summary>
    /// Holds no state beyond its injected repositories, so each ResolveAsync call is independent of
    /// the others.
    /// </summary>
    public class ImportDataResolveManager : IImportDataResolveManager
    {
        /// <summary>
        /// One repository per kind of value that can be resolved, plus the alias, import data,
        /// object log and sample repositories used across all of them.
        /// </summary>
        private readonly IVariableRepository _variableRepository;
        private readonly ISiteRepository _siteRepository;
        private readonly IAliasRepository _aliasRepository;
        private readonly ISamplePointRepository _samplePointRepository;
        private readonly IDataSourceRepository _dataSourceRepository;
        private readonly ISampleTypeRepository _sampleTypeRepository;
        private readonly IImportDataRepository _importDataRepository;
        private readonly IObjectLogRepository _objectLogRepository;
        private readonly ISampleRepository _sampleRepository;
        private readonly ILabRefRepository _labRefRepository;

        /// <summary>
        /// Stores each injected repository as given. Every later call goes through these fields.
        /// </summary>
        public ImportDataResolveManager(IVariableRepository variableRepository,
            ISiteRepository siteRepository,
            IAliasRepository aliasRepository,
            ISamplePointRepository samplePointRepository,
            IDataSourceRepository dataSourceRepository,
            ISampleTypeRepository sampleTypeRepository,
            IImportDataRepository importDataRepository,
            IObjectLogRepository objectLogRepository,
            ISampleRepository sampleRepository,
            ILabRefRepository labRefRepository)
        {
            _variableRepository = variableRepository;
            _siteRepository = siteRepository;
            _aliasRepository = aliasRepository;
            _samplePointRepository = samplePointRepository;
            _dataSourceRepository = dataSourceRepository;
            _sampleTypeRepository = sampleTypeRepository;
            _importDataRepository = importDataRepository;
            _objectLogRepository = objectLogRepository;
            _sampleRepository = sampleRepository;
            _labRefRepository = labRefRepository;
        }

        /// <summary>
        /// Runs the steps in a fixed order: site before sample point, and sample point before the
        /// variable, sample type and data source steps. The ThisSamplePoint branches of those later
        /// steps read SamplePointId, and the sample point step passes OriginalSite. Because every
        /// step is awaited in sequence, an exception in any step stops the rest, and the change log
        /// entry is then not written.
        /// </summary>
        public async Task ResolveAsync(ResolveImportData importData, UserPrincipalities userPrincipalities, bool valueWasUpdated)
        {
            // Persists the edited record before any resolution runs. valueWasUpdated is passed
            // through unchanged to the import data repository.
            await _importDataRepository.UpdateAsync(userPrincipalities, importData, valueWasUpdated).ConfigureAwait(false);

            // The sample is looked up by the record's current SampleReference before any resolve
            // call runs. The lookup may return null, and the resync at the end is skipped in that
            // case.
            var sample = await _sampleRepository.GetBySampleReferenceAsync(importData.SampleReference).ConfigureAwait(false);

            // A resolution left null means the user made no choice for that field, so that field
            // is not touched at all.
            if (importData.SiteResolution.HasValue)
            {
                await ResolveSiteAsync(importData, userPrincipalities).ConfigureAwait(false);
            }

            if (importData.SamplePointResolution.HasValue)
            {
                await ResolveSamplePointAsync(importData, userPrincipalities).ConfigureAwait(false);
            }

            if (importData.VariableResolution.HasValue)
            {
                await ResolveVariableAsync(importData, userPrincipalities).ConfigureAwait(false);
            }

            if (importData.SampleTypeResolution.HasValue)
            {
                await ResolveSampleTypeAsync(importData, userPrincipalities).ConfigureAwait(false);
            }

            if (importData.DataSourceResolution.HasValue)
            {
                await ResolveDataSourceAsync(importData, userPrincipalities).ConfigureAwait(false);
            }

            // Runs only when a choice was made and the reference actually changed. For example,
            // with OriginalSampleReference "S1" and SampleReference "S1", nothing is resolved even
            // if a choice is set.
            if (importData.SampleReferenceResolution.HasValue && importData.OriginalSampleReference != importData.SampleReference)
            {
                await ResolveSampleReferenceAsync(importData, userPrincipalities).ConfigureAwait(false);
            }

            // Uses the same rule as the sample reference: a lab reference equal to its original is
            // skipped regardless of the chosen resolution.
            if (importData.LabReferenceResolution.HasValue && importData.OriginalLabReference != importData.LabReference)
            {
                await ResolveLabReferenceAsync(importData, userPrincipalities).ConfigureAwait(false);
            }

            // Uses the sample found at the start, so the resync targets whichever sample matched
            // the reference held before the resolution steps ran.
            if (sample != null)
            {
                await _sampleRepository.ResyncImportDataAsync(sample.Id, importData.Id).ConfigureAwait(false);
            }

            // Logged as a change to the import data record itself, by id, and only after every
            // earlier step has finished without throwing.
            await _objectLogRepository.AddAsync(ObjectType.ImportData, importData.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the repository task directly without awaiting it, so the method itself adds no
        /// async state. What true means is decided by ValidateResolutionAsync.
        /// </summary>
        public Task<bool> CanCreateVariableAliasAsync(string originalValue)
        {
            return _variableRepository.ValidateResolutionAsync(originalValue);
        }

        public Task<bool> CanCreateSiteAliasAsync(string originalValue)
        {
            return _siteRepository.ValidateResolutionAsync(originalValue);
        }

        public Task<bool> CanCreateSamplePointAliasAsync(string originalValue)
        {
            return _samplePointRepository.ValidateResolutionAsync(originalValue);
        }

        public Task<bool> CanCreateSampleTypeAliasAsync(string originalValue)
        {
            return _sampleTypeRepository.ValidateResolutionAsync(originalValue);
        }

        public Task<bool> CanCreateDataSourceAliasAsync(string originalValue)
        {
            return _dataSourceRepository.ValidateResolutionAsync(originalValue);
        }

        /// <summary>
        /// Maps the ResolveTo choice to a repository overload. ThisFile passes BatchId.
        /// OutstandingFiles and CreateAlias pass no scope argument. ThisSampleReference passes the
        /// sample reference with an empty lab reference, and ThisLabReference passes the reverse.
        /// Any other value, such as ThisSamplePoint, matches no branch and makes no call.
        /// </summary>
        private async Task ResolveSiteAsync(ResolveImportData importData, UserPrincipalities userPrincipalities)
        {
            if (importData.SiteResolution == ResolveTo.ThisFile)
            {
                await _siteRepository.ResolveAsync(userPrincipalities, importData.OriginalSite, importData.SiteId, importData.BatchId).ConfigureAwait(false);
            }
            else if (importData.SiteResolution == ResolveTo.OutstandingFiles || importData.SiteResolution == ResolveTo.CreateAlias)
            {
                // CreateAlias shares this call with OutstandingFiles, so choosing CreateAlias
                // always resolves first and then adds the alias.
                await _siteRepository.ResolveAsync(userPrincipalities, importData.OriginalSite, importData.SiteId).ConfigureAwait(false);

                if (importData.SiteResolution == ResolveTo.CreateAlias)
                {
                    // With a null SiteId no alias is added and no error is raised. The null check
                    // is what makes the int cast on the next line valid.
                    if (importData.SiteId != null)
                    {
                        await _aliasRepository.AddAsync(ObjectType.Site, (int)importData.SiteId, importData.OriginalSite, userPrincipalities).ConfigureAwait(false);
                    }
                }
            }
            else if (importData.SiteResolution == ResolveTo.ThisSampleReference)
            {
                // Empty strings fill the unused reference slot of this overload, so only one of
                // the sample or lab reference carries a value per call.
                await _siteRepository.ResolveAsync(userPrincipalities, importData.OriginalSite, importData.SiteId, importData.SampleReference, string.Empty).ConfigureAwait(false);
            }
            else if (importData.SiteResolution == ResolveTo.ThisLabReference)
            {
                await _siteRepository.ResolveAsync(userPrincipalities, importData.OriginalSite, importData.SiteId, string.Empty, importData.LabReference).ConfigureAwait(false);
            }
        }
        
        /// <summary>
        /// Mirrors the site logic but passes OriginalSite on every call, which lets the repository
        /// tell apart sample points with the same name under different sites. As with sites,
        /// ThisSamplePoint has no branch here and does nothing.
        /// </summary>
        private async Task ResolveSamplePointAsync(ResolveImportData importData, UserPrincipalities userPrincipalities)
        {
            if (importData.SamplePointResolution == ResolveTo.ThisFile)
            {
                await _samplePointRepository.ResolveAsync(userPrincipalities, importData.OriginalSamplePoint, importData.SamplePointId, importData.OriginalSite, importData.BatchId).ConfigureAwait(false);
            }
            else if (importData.SamplePointResolution == ResolveTo.OutstandingFiles || importData.SamplePointResolution == ResolveTo.CreateAlias)
            {
                await _samplePointRepository.ResolveAsync(userPrincipalities, importData.OriginalSamplePoint, importData.SamplePointId, importData.OriginalSite).ConfigureAwait(false);

                if (importData.SamplePointResolution == ResolveTo.CreateAlias)
                {
                    if (importData.SamplePointId != null)
                    {
                        // The alias stores only the original sample point text, not the site it
                        // was paired with in the resolve calls above.
                        await _aliasRepository.AddAsync(ObjectType.SamplePoint, (int)importData.SamplePointId, importData.OriginalSamplePoint, userPrincipalities).ConfigureAwait(false);
                    }
                }
            }
            else if (importData.SamplePointResolution == ResolveTo.ThisSampleReference)
            {
                await _samplePointRepository.ResolveAsync(userPrincipalities, importData.OriginalSamplePoint, importData.SamplePointId, importData.OriginalSite, importData.SampleReference, string.Empty).ConfigureAwait(false);
            }
            else if (importData.SamplePointResolution == ResolveTo.ThisLabReference)
            {
                await _samplePointRepository.ResolveAsync(userPrincipalities, importData.OriginalSamplePoint, importData.SamplePointId, importData.OriginalSite, string.Empty, importData.LabReference).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Builds the lookup name from the variable and its unit before choosing the scope. The
        /// batch, outstanding and alias branches use that combined name, while the reference and
        /// sample point branches pass OriginalVariable.
        /// </summary>
        private async Task ResolveVariableAsync(ResolveImportData importData, UserPrincipalities userPrincipalities)
        {
            string nameToResolve = importData.OriginalVariable;

            // A null or empty unit leaves the name unchanged. For example, "pH" with unit "mg/L"
            // becomes "pH (mg/L)", while "pH" with no unit stays "pH".
            if (!string.IsNullOrEmpty(importData.OriginalUnit))
            {
                nameToResolve = nameToResolve + " (" + importData.OriginalUnit + ")";
            }

            if (importData.VariableResolution == ResolveTo.ThisFile)
            {
                await _variableRepository.ResolveAsync(userPrincipalities, nameToResolve, importData.VariableId, importData.BatchId).ConfigureAwait(false);
            }
            else if (importData.VariableResolution == ResolveTo.OutstandingFiles || importData.VariableResolution == ResolveTo.CreateAlias)
            {
                await _variableRepository.ResolveAsync(userPrincipalities, nameToResolve, importData.VariableId).ConfigureAwait(false);

                if (importData.VariableResolution == ResolveTo.CreateAlias)
                {
                    if (importData.VariableId != null)
                    {
                        await _aliasRepository.AddAsync(ObjectType.Variable, (int)importData.VariableId, nameToResolve, userPrincipalities).ConfigureAwait(false);
                    }
                }
            }
            else if (importData.VariableResolution == ResolveTo.ThisSampleReference)
            {
                // The six-argument overload takes a sample reference, a sample point id and a lab
                // reference. Exactly one is filled per branch, with empty strings or 0 in the
                // other slots.
                await _variableRepository.ResolveAsync(userPrincipalities, importData.OriginalVariable, importData.VariableId, importData.SampleReference, 0, string.Empty).ConfigureAwait(false);
            }
            else if (importData.VariableResolution == ResolveTo.ThisSamplePoint)
            {
                // ThisSamplePoint needs a chosen sample point. With a null SamplePointId the
                // branch makes no call and reports nothing.
                if (importData.SamplePointId != null)
                {
                    await _variableRepository.ResolveAsync(userPrincipalities, importData.OriginalVariable, importData.VariableId, string.Empty, (int)importData.SamplePointId, string.Empty).ConfigureAwait(false);
                }
            }
            else if (importData.VariableResolution == ResolveTo.ThisLabReference)
            {
                await _variableRepository.ResolveAsync(userPrincipalities, importData.OriginalVariable, importData.VariableId, string.Empty, 0, importData.LabReference).ConfigureAwait(false);
            }
        }
        
        /// <summary>
        /// Same scope handling as the variable step, without any unit suffix: OriginalSampleType is
        /// passed in every branch.
        /// </summary>
        private async Task ResolveSampleTypeAsync(ResolveImportData importData, UserPrincipalities userPrincipalities)
        {
            if (importData.SampleTypeResolution == ResolveTo.ThisFile)
            {
                await _sampleTypeRepository.ResolveAsync(userPrincipalities, importData.OriginalSampleType, importData.SampleTypeId, importData.BatchId).ConfigureAwait(false);
            }
            else if (importData.SampleTypeResolution == ResolveTo.OutstandingFiles || importData.SampleTypeResolution == ResolveTo.CreateAlias)
            {
                await _sampleTypeRepository.ResolveAsync(userPrincipalities, importData.OriginalSampleType, importData.SampleTypeId).ConfigureAwait(false);

                if (importData.SampleTypeResolution == ResolveTo.CreateAlias)
                {
                    if (importData.SampleTypeId != null)
                    {
                        await _aliasRepository.AddAsync(ObjectType.SampleType, (int)importData.SampleTypeId, importData.OriginalSampleType, userPrincipalities).ConfigureAwait(false);
                    }
                }
            }
            else if (importData.SampleTypeResolution == ResolveTo.ThisSampleReference)
            {
                await _sampleTypeRepository.ResolveAsync(userPrincipalities, importData.OriginalSampleType, importData.SampleTypeId, importData.SampleReference, 0, string.Empty).ConfigureAwait(false);
            }
            else if (importData.SampleTypeResolution == ResolveTo.ThisSamplePoint)
            {
                // Skipped when no sample point is set, which keeps 0 reserved for the other
                // branches that do not scope by sample point.
                if (importData.SamplePointId != null)
                {
                    await _sampleTypeRepository.ResolveAsync(userPrincipalities, importData.OriginalSampleType, importData.SampleTypeId, string.Empty, (int)importData.SamplePointId, string.Empty).ConfigureAwait(false);
                }
            }
            else if (importData.SampleTypeResolution == ResolveTo.ThisLabReference)
            {
                await _sampleTypeRepository.ResolveAsync(userPrincipalities, importData.OriginalSampleType, importData.SampleTypeId, string.Empty, 0, importData.LabReference).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Same structure as the sample type step, applied to the data source value and its
        /// repository.
        /// </summary>
        private async Task ResolveDataSourceAsync(ResolveImportData importData, UserPrincipalities userPrincipalities)
        {
            if (importData.DataSourceResolution == ResolveTo.ThisFile)
            {
                await _dataSourceRepository.ResolveAsync(userPrincipalities, importData.OriginalDataSource, importData.DataSourceId, importData.BatchId).ConfigureAwait(false);
            }
            else if (importData.DataSourceResolution == ResolveTo.OutstandingFiles || importData.DataSourceResolution == ResolveTo.CreateAlias)
            {
                await _dataSourceRepository.ResolveAsync(userPrincipalities, importData.OriginalDataSource, importData.DataSourceId).ConfigureAwait(false);

                if (importData.DataSourceResolution == ResolveTo.CreateAlias)
                {
                    if (importData.DataSourceId != null)
                    {
                        // Like the other alias branches, this runs only after the
                        // outstanding-files resolve above and only when a DataSourceId is present.
                        await _aliasRepository.AddAsync(ObjectType.DataSource, (int)importData.DataSourceId, importData.OriginalDataSource, userPrincipalities).ConfigureAwait(false);
                    }
                }
            }
            else if (importData.DataSourceResolution == ResolveTo.ThisSampleReference)
            {
                await _dataSourceRepository.ResolveAsync(userPrincipalities, importData.OriginalDataSource, importData.DataSourceId, importData.SampleReference, 0, string.Empty).ConfigureAwait(false);
            }
            else if (importData.DataSourceResolution == ResolveTo.ThisSamplePoint)
            {
                if (importData.SamplePointId != null)
                {
                    await _dataSourceRepository.ResolveAsync(userPrincipalities, importData.OriginalDataSource, importData.DataSourceId, string.Empty, (int)importData.SamplePointId, string.Empty).ConfigureAwait(false);
                }
            }
            else if (importData.DataSourceResolution == ResolveTo.ThisLabReference)
            {
                await _dataSourceRepository.ResolveAsync(userPrincipalities, importData.OriginalDataSource, importData.DataSourceId, string.Empty, 0, importData.LabReference).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Sample references take a SimpleResolveTo with only two scopes: ThisFile passes BatchId,
        /// and OutstandingFiles omits it. Any other value makes no call. No alias is created for
        /// references.
        /// </summary>
        private async Task ResolveSampleReferenceAsync(ResolveImportData importData, UserPrincipalities userPrincipalities)
        {
            if (importData.SampleReferenceResolution == SimpleResolveTo.ThisFile)
            {
                // Maps the original reference to the edited one. ResolveAsync has already checked
                // that the two differ.
                await _sampleRepository.ResolveAsync(userPrincipalities, importData.OriginalSampleReference, importData.SampleReference, importData.BatchId).ConfigureAwait(false);
            }
            else if (importData.SampleReferenceResolution == SimpleResolveTo.OutstandingFiles)
            {
                await _sampleRepository.ResolveAsync(userPrincipalities, importData.OriginalSampleReference, importData.SampleReference).ConfigureAwait(false);
            }
        }
        
        /// <summary>
        /// Lab references follow exactly the same two-scope rule as sample references, but through
        /// the lab reference repository.
        /// </summary>
        private async Task ResolveLabReferenceAsync(ResolveImportData importData, UserPrincipalities userPrincipalities)
        {
            if (importData.LabReferenceResolution == SimpleResolveTo.ThisFile)
            {
                await _labRefRepository.ResolveAsync(userPrincipalities, importData.OriginalLabReference, importData.LabReference, importData.BatchId).ConfigureAwait(false);
            }
            else if (importData.LabReferenceResolution == SimpleResolveTo.OutstandingFiles)
            {
                // Omits BatchId, matching the OutstandingFiles overloads used by the other steps.
                await _labRefRepository.ResolveAsync(userPrincipalities, importData.OriginalLabReference, importData.LabReference).ConfigureAwait(false);
            }
        }
    }
}
