/*
 * Handles translation grids: listing, single reads, name clash checks, create and update through
 * one SaveTranslationGrid call, delete and restore, and the grid's source-to-target value rows for
 * a given object. Single grids and data rows are mapped with AutoMapper, while lists come back as
 * id/name pairs. Reading and writing data rows both pass the CurrentCultureName from
 * BaseRepository. Saves, deletes and restores pass the acting user's id from UserPrincipalities.
 */
using AutoMapper;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.DAL.Results.Objects;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.DAL.Results.Calculations;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    public class TranslationGridRepository : BaseRepository, ITranslationGridRepository
    {
        private readonly IMapper _mapper;
        public TranslationGridRepository(Lazy<DataDBContext> context, IMapper mapper)
            : base(context) => _mapper = mapper;

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
                {
                    // Active grids come from usp_Translation_ListTranslation. Deleted grids come
                    // from GetDeletedTranslationGrids, whose rows name the fields lTranslationId
                    // and Name.
                    return
                        Context.usp_Translation_ListTranslation()
                            .Select(x => new KeyValuePair<int, string>(x.lTranslationID, x.sName));
                });
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync()
        {
            return AsyncHelper.Async(() =>
                {
                    return
                        Context.GetDeletedTranslationGrids()
                            .Select(x => new KeyValuePair<int, string>(x.lTranslationId, x.Name));
                });
        }

        public Task<TranslationGrid> GetAsync(int translationGridId)
        {
            return AsyncHelper.Async(() =>
                {
                    var data = Context.GetTranslationGrid(translationGridId);
                    return _mapper.Map<TranslationGrid>(data);
                });
        }

        public Task<DuplicateEntity> GetDuplicateByNameAsync(string name)
        {
            return AsyncHelper.Async(() =>
            {
                // Keeps only keys that start with TRGRD in any case and parses the text after
                // those five characters as the id; for example, TRGRD7 gives ID 7. The first match
                // is returned, or null if none match. A non-numeric tail makes int.Parse throw
                // FormatException. Both name fields receive sName.
                return
                    Context.sp_CheckForName(name)
                        .Where(x => x.sKey.StartsWith("TRGRD", StringComparison.OrdinalIgnoreCase))
                        .Select(x => new DuplicateEntity
                        {
                            ID = int.Parse(x.sKey.Substring(5), CultureInfo.InvariantCulture),
                            LongName = x.sName,
                            ShortName = x.sName,
                            bDeleted = x.bDeleted
                        })
                        .FirstOrDefault();
            });
        }

        public Task<int> AddAsync(TranslationGrid translationGrid, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
                {
                    // Id 0 marks a new grid, and UpdateAsync makes the same call with
                    // translationGrid.Id. All arguments are positional, and many are adjacent
                    // bools (the Copy flags), so a reordered argument still compiles; the order
                    // must follow SaveTranslationGrid's parameters exactly. NumericMatchingOption
                    // and ObjectType are sent as their underlying int values, so changing the
                    // numbers of those enums changes what is saved.
                    return Context.SaveTranslationGrid(0, translationGrid.Name,
                        translationGrid.SourceVariableId,
                        translationGrid.TargetVariableId,
                        userPrincipalities.GetUpdateDesktopUserId(),
                        translationGrid.TargetDataSourceId,
                        translationGrid.TargetSampleTypeId, (int)translationGrid.NumericMatchingOption,
                        (int)translationGrid.ObjectType, translationGrid.AllSampleTypes,
                        translationGrid.AllDataSources, translationGrid.CopyAnalysisDate,
                        translationGrid.CopyChanged, translationGrid.CopyComment, translationGrid.CopyCoordinates,
                        translationGrid.CopyDataQualifier, translationGrid.CopyDetectionLimit,
                        translationGrid.CopyLabRef, translationGrid.CopySampleRef, translationGrid.CopyTestMethod,
                        translationGrid.CopyUncertainty, translationGrid.CopyUserDefinedFields,
                        translationGrid.CopyUpdateUser);
                });
        }

        public Task UpdateAsync(TranslationGrid translationGrid, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Passes the same arguments in the same order as AddAsync, apart from the id, so a
                // field added to one call must also be added to the other. The save result is not
                // exposed through the plain Task.
                return Context.SaveTranslationGrid(translationGrid.Id, translationGrid.Name,
                    translationGrid.SourceVariableId, translationGrid.TargetVariableId, userPrincipalities.GetUpdateDesktopUserId(),
                    translationGrid.TargetDataSourceId, translationGrid.TargetSampleTypeId,
                    (int)translationGrid.NumericMatchingOption, (int)translationGrid.ObjectType,
                    translationGrid.AllSampleTypes, translationGrid.AllDataSources, translationGrid.CopyAnalysisDate,
                    translationGrid.CopyChanged, translationGrid.CopyComment, translationGrid.CopyCoordinates,
                    translationGrid.CopyDataQualifier, translationGrid.CopyDetectionLimit,
                    translationGrid.CopyLabRef, translationGrid.CopySampleRef, translationGrid.CopyTestMethod,
                    translationGrid.CopyUncertainty, translationGrid.CopyUserDefinedFields,
                    translationGrid.CopyUpdateUser);
            });
        }

        public Task<IEnumerable<TranslationGridData>> GetDataAsync(int translationGridId, int objectId)
        {
            return AsyncHelper.Async(() =>
                {
                    // The current culture name is passed along with both ids, and AddDataAsync
                    // writes rows with the same value.
                    var data = Context.GetTranslationGridData(translationGridId, objectId, CurrentCultureName);
                    return _mapper.Map<IEnumerable<TranslationGridData>>(data);
                });
        }

        public Task RemoveDataAsync(int translationGridId, int objectId)
        {
            return AsyncHelper.Async(() => { Context.RemoveTranslationGridData(translationGridId, objectId); });
        }

        public Task AddDataAsync(int translationGridId, int objectId, IEnumerable<TranslationGridData> gridData)
        {
            return AsyncHelper.Async(() =>
            {
                // Each pair is written by its own context call, in the order gridData yields them,
                // and an empty sequence writes nothing. Nothing here removes existing rows first,
                // because RemoveDataAsync is a separate call.
                foreach (var translationGridData in gridData)
                {
                    Context.AddTranslationGridData(translationGridId, objectId, translationGridData.SourceValue, translationGridData.TargetValue, CurrentCultureName);
                }
            });
        }

        public Task RestoreAsync(int translationGridId, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() => { Context.RestoreTranslationGrid(translationGridId, userPrincipalities.GetUpdateDesktopUserId()); });
        }

        public Task DeleteAsync(int translationGridId, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities)
        {
            // Delete and restore both pass the acting user's id alongside the grid id.
            return AsyncHelper.Async(() => { Context.DeleteTranslationGrid(translationGridId, userPrincipalities.GetUpdateDesktopUserId()); });
        }
    }
}
