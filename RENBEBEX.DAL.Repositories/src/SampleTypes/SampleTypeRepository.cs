/*
 * Reads and writes sample types through the DataDBContext supplied by BaseRepository. Most calls
 * go through named database procedures, and a few query the SampleTypes set with Entity Framework
 * Core. Synchronous context calls are handed as delegates to AsyncHelper.Async, while the set
 * queries use EF Core's own async methods. Rows are turned into domain or client types either by
 * the injected AutoMapper instance or by inline projections to KeyValuePair or OrderedItem. Add
 * and update share one save procedure, and the three resolve overloads share one resolve
 * procedure, with unused arguments filled by zero or empty values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SampleTypes;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTypes;
using RENBEBEX.DAL.Entities.SampleTypes;
using AutoMapper;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using RENBEBEX.DAL.Enums;
using Microsoft.EntityFrameworkCore;
using SampleType = RENBEBEX.BOL.Domain.SampleTypes.SampleType;
using SampleTypeEntity = RENBEBEX.BOL.ClientData.SitesSamplePoints.SampleType;

namespace RENBEBEX.DAL.Repositories.SampleTypes
{
    public class SampleTypeRepository : BaseRepository, ISampleTypeRepository
    {
        /// <summary>
        /// Used by the methods that return mapped types; the methods that build KeyValuePair or
        /// OrderedItem inline do not touch it.
        /// </summary>
        private readonly IMapper _mapper;

        public SampleTypeRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Differs from UpdateAsync only in passing 0 instead of sampleType.Id to the shared save
        /// procedure. The name is trimmed first, so " Soil " is saved as "Soil"; a null Name throws
        /// inside the delegate before the procedure runs.
        /// </summary>
        public Task<int> AddAsync(SampleType sampleType, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.SaveSampleType(
                    0,
                    sampleType.Name.Trim(),
                    sampleType.Description,
                    sampleType.SpecialRuleId,
                    userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task<SampleType> GetAsync(int sampleTypeId)
        {
            return AsyncHelper.Async(() =>
            {
                // The full type name is needed because the SampleType alias at the top refers to
                // the domain type that this row is mapped into.
                RENBEBEX.DAL.Entities.SampleTypes.SampleType sampleType = Context.GetSampleType(sampleTypeId);
                return _mapper.Map<SampleType>(sampleType);
            });
        }

        public Task<IEnumerable<FilteredSampleType>> GetSampleTypesAsync()
        {
            return AsyncHelper.Async(() =>
            {
                // Sorting happens before mapping, so the mapped sequence keeps the Name order.
                var sampleTypes = Context.GetSampleTypes().OrderBy(x => x.Name);
                return _mapper.Map<IEnumerable<FilteredSampleType>>(sampleTypes);
            });
        }

        public Task<IEnumerable<SampleTypeEntity>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                // The Select projection is deferred, so the mapping from procedure columns runs
                // when the caller enumerates the result, not inside the delegate.
                return Context.usp_Lists_SampleTypes(CurrentCultureName)
                    .Select(s => new SampleTypeEntity()
                        {ID = s.lSampleTypeID, sName = s.sSampleType, sDescription = s.sDescription});
            });
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetForUserAsync(UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Passes the user's id, the role name for this context's database, the group ids
                // and the desktop user id, then reduces each row to its id and display name; the
                // projection is deferred until enumeration.
                return Context.GetSampleTypesForUser(CurrentCultureName, userPrincipalities.GetUserId(),
                    userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(),
                    userPrincipalities.GetDesktopUserId()).Select(x => new KeyValuePair<int, string>(x.lSampleTypeID, x.sSampleType));
            });
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetInSelectionAsync(int selectionId)
        {
            return AsyncHelper.Async(() =>
            {
                // The ids without a sample type get an empty name and are listed with the named
                // ones. Union drops only pairs equal in both key and text, so (5, "") and (5,
                // "Water") would both stay.
                return Context.GetNoSampleTypeForSelection(selectionId).Select(x => new KeyValuePair<int, string>(x, string.Empty))
                    .Union(Context.GetSampleTypesForSelection(selectionId).Select(x => new KeyValuePair<int, string>(x.lSampleTypeID, x.sSampleType)));
            });
        }

        public Task<IEnumerable<OrderedItem>> GetForSelectionAsync(int selectionId)
        {
            return AsyncHelper.Async(() =>
            {
                // The no-sample-type entries get Ordering 0. Named entries are sorted by their
                // order value and then by id as a tie-breaker. A null order value also becomes 0
                // and so ties with the unnamed entries.
                return Context.GetNoSampleTypeForSelection(selectionId).Select(x => new OrderedItem { Id = x, Ordering = 0 })
                    .Union(
                        Context.GetSampleTypesForSelection(selectionId)
                            .OrderBy(x => x.lSampleTypeOrder).ThenBy(x => x.lSampleTypeID)
                            .Select(x => new OrderedItem { Id = x.lSampleTypeID, Ordering = (int)(x.lSampleTypeOrder ?? 0) })
                            );
            });
        }

        public async Task<FieldSampleType> GetSampleTypeForFieldByIdAsync(int sampleTypeId)
        {
            // SingleOrDefaultAsync throws if more than one row has this id. When no row matches,
            // null is handed to the mapper.
            var sampleType = await Context.SampleTypes.Where(x => x.Id == sampleTypeId).SingleOrDefaultAsync().ConfigureAwait(false);
            return _mapper.Map<FieldSampleType>(sampleType);
        }

        public Task<IEnumerable<FieldSampleType>> GetSampleTypesAsync(int visitId)
        {
            return AsyncHelper.Async(() =>
            {
                // Reads the thread's UI culture directly, where the other lookups use the base
                // class's CurrentCultureName.
                var currentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                // ToList runs the procedure inside the delegate, so the mapping works on loaded
                // rows.
                var sampleTypes = Context.usp_VisitRecord_ListSampleType(visitId, currentCulture, true, true, true).ToList();
                return _mapper.Map<IEnumerable<FieldSampleType>>(sampleTypes);
            });
        }

        public async Task<IEnumerable<QacSampleType>> GetQaQcSampleTypesAsync()
        {
            // A null SpecialRuleId fails the "> 0" test, so only rows with a positive rule are
            // returned, ordered by that rule.
            var sampleTypes = await Context.SampleTypes.Where(x => x.SpecialRuleId > 0).OrderBy(x => x.SpecialRuleId).ToListAsync().ConfigureAwait(false);
            return _mapper.Map<IEnumerable<QacSampleType>>(sampleTypes);
        }

        public async Task<IEnumerable<FieldSampleType>> GetSampleTypesWithoutQacTypesAsync()
        {
            // Covers rows with no rule (0 or null), and also always includes the row with Id 0,
            // even if that row has a rule set.
            var sampleTypes = await Context.SampleTypes.Where(x => x.SpecialRuleId == 0 || x.SpecialRuleId == null || x.Id == 0).ToListAsync().ConfigureAwait(false);
            return _mapper.Map<IEnumerable<FieldSampleType>>(sampleTypes);
        }

        public Task ResolveAsync(UserPrincipalities userPrincipalities, string name, int? sampleTypeId)
        {
            // Forwards to the reference overload with empty references and sample point 0.
            return ResolveAsync(userPrincipalities, name, sampleTypeId, string.Empty, 0, string.Empty);
        }

        public Task ResolveAsync(UserPrincipalities userPrincipalities, string name, int? sampleTypeId, int batchId)
        {
            return AsyncHelper.Async(() =>
            {
                // Uses the batch id and empties the reference arguments, while the reference
                // overload does the reverse with batch id 0.
                Context.ResolveSampleType(
                    userPrincipalities.GetUpdateDesktopUserId(),
                    name,
                    batchId,
                    sampleTypeId,
                    string.Empty,
                    0,
                    string.Empty);
            });
        }

        public Task ResolveAsync(
            UserPrincipalities userPrincipalities,
            string name,
            int? sampleTypeId,
            string sampleReference,
            int samplePointId,
            string labReference)
        {
            return AsyncHelper.Async(() =>
            {
                Context.ResolveSampleType(
                    userPrincipalities.GetUpdateDesktopUserId(),
                    name,
                    0,
                    sampleTypeId,
                    sampleReference,
                    samplePointId,
                    labReference);
            });
        }

        public Task SaveForSelectionAsync(
            int selectionId,
            IEnumerable<int> sampleTypeIds,
            bool clearExisting,
            UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                Context.usp_Selection_AddSampleTypes(
                    selectionId,
                    sampleTypeIds,
                    clearExisting,
                    userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task<int> UpdateAsync(SampleType sampleType, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Same call as AddAsync but with the existing Id. The name is trimmed the same
                // way, so both paths save identical names.
                return Context.SaveSampleType(
                    sampleType.Id,
                    sampleType.Name.Trim(),
                    sampleType.Description,
                    sampleType.SpecialRuleId,
                    userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task<DuplicateEntity> ValidateNameAsync(string name, int? autoImportId, int sampleTypeId)
        {
            return AsyncHelper.Async(() =>
            {
                // The row whose id equals sampleTypeId is skipped, so renaming record 7 to its own
                // current name finds no duplicate. When no other row matches, null is mapped.
                var sampleType = Context.CheckSampleTypeName(name, autoImportId).FirstOrDefault(x => x.lSampleTypeId != sampleTypeId);
                return _mapper.Map<DuplicateEntity>(sampleType);
            });
        }

        public Task<bool> ValidateResolutionAsync(string name)
        {
            return AsyncHelper.Async(() =>
            {
                // Returns true only when the check yields no rows; the null and false arguments
                // are fixed for every call.
                return !Context.ValidateSampleTypeResolution(name, null, false).Any();
            });
        }
    }
}
