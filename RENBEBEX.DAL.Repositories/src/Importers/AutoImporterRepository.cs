/*
 * Creates, reads, updates, deletes and restores auto-importer definitions through the data
 * context, and maps rows to AutoImport and related objects with the injected mapper. The active
 * and deleted lists come from one listing procedure given 0 or 1. Delete and restore call one
 * procedure with flag 1 or 0. AddAsync and UpdateAsync turn the duplicate-handling choice into
 * three flags and pass them with the importer's settings to SaveAutoImport. Each then either saves
 * or deletes the schedule, depending on the base style and whether schedule data is present.
 */
using AutoMapper;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Importers;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters;
using RENBEBEX.DAL.Entities.Importers;
using System.Globalization;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.BOL.Domain.Enums.Importing;

namespace RENBEBEX.DAL.Repositories.Importers;

[RegisterInService]
public class AutoImporterRepository : BaseRepository, IAutoImporterRepository
{
    private readonly IMapper _mapper;

    /// <summary>
    /// This must equal AutoImportRepository.ScheduledImport. Only an importer with this base style
    /// keeps a schedule in AddAsync and UpdateAsync.
    /// </summary>
    private const string _scheduledImport = "MTYPE471";

    public AutoImporterRepository(Lazy<DataDBContext> context, IMapper mapper) : base(context) =>
        _mapper = mapper;

    public Task<IEnumerable<AutoImport>> GetActiveAsync()
    {
        return AsyncHelper.Async(() =>
        {
            // This passes 0 where GetDeletedAsync passes 1 to the same procedure, and that flag
            // decides which set of importers comes back.
            var results = Context.usp_AutoImport_ListDeleted(0);
            return _mapper.Map<IEnumerable<AutoImport>>(results);
        });
    }

    public Task<IEnumerable<AutoImport>> GetDeletedAsync()
    {
        return AsyncHelper.Async(() =>
        {
            var results = Context.usp_AutoImport_ListDeleted(1);
            return _mapper.Map<IEnumerable<AutoImport>>(results);
        });
    }

    public async Task<IEnumerable<AutoImport>> GetAllAsync()
    {
        // Unlike the other reads, this queries the table directly: rows not deleted and with
        // bImportWizard 0, ordered by name. The await does not resume on the caller's context.
        var results = await Context.tblAutoImports.Where(x => x.bDeleted == false && x.bImportWizard == 0).OrderBy(x => x.sName).ToListAsync().ConfigureAwait(false);
        return _mapper.Map<IEnumerable<AutoImport>>(results);
    }

    public Task<AutoImport> GetAsync(int autoImportId)
    {
        return AsyncHelper.Async(() =>
        {
            // This passes null where AutoImportRepository passes 0. If there is no row,
            // FirstOrDefault gives null, and that null goes to the mapper.
            var result = Context.GetAutoImport(autoImportId, null).FirstOrDefault();
            return _mapper.Map<AutoImport>(result);
        });
    }

    public Task DeleteAsync(int importerId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // The last argument 1 marks the importer deleted, and RestoreAsync passes 0 to the
            // same procedure. The favourites entry keyed by "AUTOI" and the id is removed next,
            // and RestoreAsync does not add it back.
            Context.sp_DeleteAutoImport(importerId, userPrincipalities.GetUpdateDesktopUserId(), 1);
            Context.RemoveFromFavourites("AUTOI", importerId);
        });
    }

    public Task RestoreAsync(int importerId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.sp_DeleteAutoImport(importerId, userPrincipalities.GetUpdateDesktopUserId(), 0);
        });
    }

    public Task<ScheduledImporter> GetScheduledImporterAsync(int autoImportId)
    {
        return AsyncHelper.Async(() =>
        {
            var result = Context.GetScheduledImport(autoImportId);
            return _mapper.Map<ScheduledImporter>(result);
        });
    }

    public Task<IEnumerable<ScheduledImporterParameter>> GetScheduledImporterParametersAsync(int autoImportId)
    {
        return AsyncHelper.Async(() =>
        {
            var results = Context.GetScheduledImportParameters(autoImportId);
            // The "HideValue" item is passed into the mapping of these parameters, as
            // AutoImportRepository also does.
            return _mapper.Map<IEnumerable<ScheduledImporterParameter>>(results, opts => opts.Items.Add("HideValue", true));
        });
    }

    public Task<DuplicateEntity> GetDuplicateByNameAsync(string name)
    {
        return AsyncHelper.Async(() =>
        {
            // Only name matches whose key starts with "AUTOI" (ignoring case) count as importer
            // duplicates.
            var results = Context.sp_CheckForName(name).Where(x => x.sKey.StartsWith("AUTOI", StringComparison.OrdinalIgnoreCase));

            // The id is the key after its first five characters, so "AUTOI42" gives 42. If the
            // text after the prefix is not numeric, int.Parse throws. Only the first match is
            // returned, or null when there is none.
            return results.Select(x => new DuplicateEntity
            {
                ID = int.Parse(x.sKey.Substring(5), CultureInfo.InvariantCulture),
                LongName = x.sName,
                ShortName = x.sName,
                bDeleted = x.bDeleted
            }).FirstOrDefault();
        });
    }

    public Task<AutoImport> GetDuplicateByPathAsync(string path, int currentImporterId)
    {
        return AsyncHelper.Async(() =>
        {
            // The importer being edited is excluded by id, so it never counts as its own
            // duplicate. Only the first other importer on the same path is mapped, or null when
            // there is none.
            var duplicate = Context.GetAutoImportsByPath(path).FirstOrDefault(x => x.lAutoImportID != currentImporterId);
            return _mapper.Map<AutoImport>(duplicate);
        });
    }

    /// <summary>
    /// Returns the id assigned by SaveAutoImport. When clonedId is given, it goes both to
    /// SaveAutoImport and to each parameter save.
    /// </summary>
    public Task<int> AddAsync(AutoImport importer, int? clonedId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            //Duplicate Handling
            var applyColumnNameToAll = false;
            var allowDuplicates = false;
            var markDuplicates = false;

            // Turns the duplicate-handling choice into three stored flags. UpdateExisting and
            // any unknown value give the same flags; UpdateAsync leaves all three false for an
            // unknown value.
            switch (importer.DuplicateHandling)
            {
                case ImporterDuplicateHandling.AllowDuplicate:
                    applyColumnNameToAll = true;
                    allowDuplicates = true;
                    markDuplicates = false;
                    break;
                // DoNotOverwrite and Fail are the only choices that leave allowDuplicates false.
                case ImporterDuplicateHandling.DoNotOverwrite:
                    applyColumnNameToAll = true;
                    allowDuplicates = false;
                    markDuplicates = false;
                    break;
                case ImporterDuplicateHandling.ReplaceExisting:
                    applyColumnNameToAll = true;
                    allowDuplicates = true;
                    markDuplicates = true;
                    break;
                // Fail leaves all three flags false, as in UpdateAsync.
                case ImporterDuplicateHandling.Fail:
                    break;
                case ImporterDuplicateHandling.UpdateExisting:
                default:
                    applyColumnNameToAll = false;
                    allowDuplicates = true;
                    markDuplicates = false;
                    break;
            }
            

            // Id 0 is passed here where UpdateAsync passes the existing id. The returned id is
            // stored on importer so that the schedule calls below use the new row. Null text
            // settings become empty strings, and MultipleHeaderRows becomes 2 when set and 0
            // otherwise.
            importer.Id = Context.SaveAutoImport(
                0,
                importer.Name,
                importer.Location,
                importer.BaseStyle,
                importer.SiteId,
                importer.SamplePointId,
                importer.VariableId,
                importer.DataSourceId,
                importer.Comment ?? string.Empty,
                userPrincipalities.GetUpdateDesktopUserId(),
                importer.UnitId,
                importer.ColumnSeparator,
                importer.StringDelimiter,
                importer.TrimSpaces,
                importer.CreateMissingObjects,
                importer.BlankReplacementValue ?? string.Empty,
                importer.ErrorValue ?? string.Empty,
                importer.ErrorReplacementValue ?? string.Empty,
                importer.AutomaticallyCommit,
                importer.RetainFullFileOnFailure,
                importer.ClearUncommittedOnCompletion,
                importer.RetainFullFileOnUnresolvedColumn,
                importer.RecordComment ?? string.Empty,
                string.Empty,
                string.Empty,
                string.Empty,
                string.Empty,
                string.Empty,
                false,
                false,
                0,
                string.Empty,
                0,
                importer.MultipleHeaderRows ? 2 : 0,
                string.Empty,
                importer.SampleTypeId,
                applyColumnNameToAll,
                (int)importer.DateFormat,
                importer.AutoApproveCommittedRecords,
                importer.EmbedFilter,
                importer.EmbedLinkToBatch,
                importer.EmbedMatchToSamplePoint,
                importer.EmbedMatchToSampleRef,
                importer.EmbedMatchToLabRef,
                importer.AssumeBlankEntriesAreSameAsRowAbove,
                markDuplicates,
                importer.Culture,
                importer.EmbedSplitCharacters,
                importer.EmbedSplitOnSpace,
                importer.EmbedMinimumCharacters,
                importer.EnableSampleReconciliation,
                clonedId,
                allowDuplicates);

            //Scheduled importers
            if ((importer.BaseStyle == _scheduledImport) && (importer.ScheduledImporter is not null))
            {
                // clonedId is forwarded so that the encrypted parameters of a cloned importer are
                // saved even when their value is empty.
                SaveScheduledImporter(importer, clonedId);
            }
            else
            {
                // A stored schedule for this id is removed whenever the importer is not of the
                // scheduled style or carries no schedule data.
                Context.DeleteScheduledImport(importer.Id);
            }

            return importer.Id;
        });
    }

    public Task UpdateAsync(AutoImport importer, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            //Duplicate Handling
            var applyColumnNameToAll = false;
            var allowDuplicates = false;
            var markDuplicates = false;

            switch (importer.DuplicateHandling)
            {
                // Fail leaves all three flags false, as in AddAsync.
                case ImporterDuplicateHandling.Fail:
                    break;
                case ImporterDuplicateHandling.UpdateExisting:
                    applyColumnNameToAll = false;
                    allowDuplicates = true;
                    markDuplicates = false;
                    break;
                case ImporterDuplicateHandling.AllowDuplicate:
                    applyColumnNameToAll = true;
                    allowDuplicates = true;
                    markDuplicates = false;
                    break;
                case ImporterDuplicateHandling.DoNotOverwrite:
                    applyColumnNameToAll = true;
                    allowDuplicates = false;
                    markDuplicates = false;
                    break;
                case ImporterDuplicateHandling.ReplaceExisting:
                    applyColumnNameToAll = true;
                    allowDuplicates = true;
                    markDuplicates = true;
                    break;
                default:
                    break;
            }
            

            // If the id is not found, nothing is saved and this method raises no error.
            var importExists = Context.GetAutoImport(importer.Id, null).FirstOrDefault() is not null;
            if (importExists)
            {
                // This differs from AddAsync by passing the existing id, null instead of an empty
                // string at one position, and null for clonedId.
                Context.SaveAutoImport(
                    importer.Id,
                    importer.Name,
                    importer.Location,
                    importer.BaseStyle,
                    importer.SiteId,
                    importer.SamplePointId,
                    importer.VariableId,
                    importer.DataSourceId,
                    importer.Comment ?? string.Empty,
                    userPrincipalities.GetUpdateDesktopUserId(),
                    importer.UnitId,
                    importer.ColumnSeparator,
                    importer.StringDelimiter,
                    importer.TrimSpaces,
                    importer.CreateMissingObjects,
                    importer.BlankReplacementValue ?? string.Empty,
                    importer.ErrorValue ?? string.Empty,
                    importer.ErrorReplacementValue ?? string.Empty,
                    importer.AutomaticallyCommit,
                    importer.RetainFullFileOnFailure,
                    importer.ClearUncommittedOnCompletion,
                    importer.RetainFullFileOnUnresolvedColumn,
                    importer.RecordComment ?? string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    false,
                    false,
                    0,
                    string.Empty,
                    0,
                    importer.MultipleHeaderRows ? 2 : 0,
                    null,
                    importer.SampleTypeId,
                    applyColumnNameToAll,
                    (int)importer.DateFormat,
                    importer.AutoApproveCommittedRecords,
                    importer.EmbedFilter,
                    importer.EmbedLinkToBatch,
                    importer.EmbedMatchToSamplePoint,
                    importer.EmbedMatchToSampleRef,
                    importer.EmbedMatchToLabRef,
                    importer.AssumeBlankEntriesAreSameAsRowAbove,
                    markDuplicates,
                    importer.Culture,
                    importer.EmbedSplitCharacters,
                    importer.EmbedSplitOnSpace,
                    importer.EmbedMinimumCharacters,
                    importer.EnableSampleReconciliation,
                    null,
                    allowDuplicates);

                // The rule is the same as in AddAsync: moving an importer off the scheduled style,
                // or clearing its schedule data, deletes its stored schedule.
                if ((importer.BaseStyle == _scheduledImport) && (importer.ScheduledImporter is not null))
                {
                    // No clonedId is passed, so encrypted parameters with an empty value are not
                    // written on update.
                    SaveScheduledImporter(importer);
                }
                else
                {
                    Context.DeleteScheduledImport(importer.Id);
                }
            }
        });
    }

    /// <summary>
    /// Writes the schedule row for importer.Id first and then each parameter. FrequencyUnit is cast
    /// to byte for the procedure, and the null check repeats the guard that both callers apply.
    /// </summary>
    private void SaveScheduledImporter(AutoImport importer, int? clonedId = null)
    {
        if (importer.ScheduledImporter is not null)
        {
            Context.SaveScheduledImport(
                importer.Id,
                importer.ScheduledImporter.GetDataFrom,
                importer.ScheduledImporter.NextCheckOn,
                importer.ScheduledImporter.Frequency,
                (byte)importer.ScheduledImporter.FrequencyUnit);

            // ScheduledImporterParameters is iterated without a null check, so a collection must
            // be present whenever a schedule is.
            foreach (var para in importer.ScheduledImporterParameters)
            {
                //We don't want to save unaffected encrypted values
                if (!para.Encrypted || !string.IsNullOrEmpty(para.Value) || clonedId.HasValue)
                {
                    // For example, an encrypted parameter with an empty Value is skipped on update
                    // but saved when clonedId has a value. A non-encrypted parameter is always
                    // saved, even when empty.
                    Context.SaveScheduledImportParameter(importer.Id, para.Name, para.Value, para.Encrypted, clonedId);
                }

            }
        }
    }
}
