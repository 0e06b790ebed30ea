/*
 * Reads and maintains data source families through DataDBContext, with AutoMapper converting
 * context results into domain objects. Most members wrap a synchronous context call in
 * AsyncHelper.Async. GetByNameAsync is the exception: it queries the DataSourceFamilies set
 * directly with Entity Framework Core's async FirstOrDefaultAsync. Writes pass the update desktop
 * user ID from the principalities object. Deletion and restore both refer to the object type code
 * "SRCFM".
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.DataSources;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.DataSources;
using RENBEBEX.BOL.Services.Infrastructure;
using RENBEBEX.DAL.Entities.DataSources;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.DAL.Repositories;

namespace RENBEBEX.DAL.Repositories.DataSources
{
    public class DataSourceFamilyRepository : BaseRepository, IDataSourceFamilyRepository 
    {
        private readonly IMapper _mapper;

        public DataSourceFamilyRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) 
            : base(lazyContext)
        {
            _mapper = mapper;
        }

        

        public Task<IEnumerable<EntityNamePairWithChildren>> GetAllActiveAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetDataSourceFamilies();
                return _mapper.Map<IEnumerable<EntityNamePairWithChildren>>(result);
            });
        }

        public Task<IEnumerable<int>> GetForSelectionAsync(int selectionId)
        {
            return AsyncHelper.Async(() => Context.GetDataSourceFamiliesForSelection(selectionId));
        }

        /// <summary>
        /// The role is looked up for this context's DatabaseId, and the status filter is converted
        /// to its integer form before the call.
        /// </summary>
        public Task<IEnumerable<BOL.Domain.DataSources.DataSourceFamily>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetDataSourceFamiliesForUserWithStatusFilter(
                    statusFilter.ToInt(),
                    userPrincipalities.GetUserId(),
                    userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                    userPrincipalities.GetUserGroupIds(),
                    userPrincipalities.GetDesktopUserId());

                return _mapper.Map<IEnumerable<BOL.Domain.DataSources.DataSourceFamily>>(result);
            });
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetDeletedDataSourceFamilies();
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(result);
            });
        }

        /// <summary>
        /// The name must not be null; it is trimmed and must equal either the long or the short
        /// name exactly, and no ordering decides which match is returned when several families
        /// share it.
        /// </summary>
        public async Task<BOL.Domain.DataSources.DataSourceFamily> GetByNameAsync(string name)
        {
            name = name.Trim();

            var result = await Context.DataSourceFamilies.Where(s => s.sLongName == name || s.sShortName == name).FirstOrDefaultAsync().ConfigureAwait(false);
            return _mapper.Map<BOL.Domain.DataSources.DataSourceFamily>(result);
        }

        public Task<BOL.Domain.DataSources.DataSourceFamily> GetAsync(int dataSourceFamilyId)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetDataSourceFamily(dataSourceFamilyId);
                return _mapper.Map<BOL.Domain.DataSources.DataSourceFamily>(result);
            });
        }

        /// <summary>
        /// AddAsync and UpdateAsync make the identical DataSourceFamilySave call and return its
        /// integer result unchanged.
        /// </summary>
        public Task<int> AddAsync(BOL.Domain.DataSources.DataSourceFamily dataSourceFamily, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() => Context.DataSourceFamilySave(dataSourceFamily.Id, dataSourceFamily.LongName, dataSourceFamily.ShortName, userPrincipalities.GetUpdateDesktopUserId(), dataSourceFamily.Comment));
        }

        public Task<int> UpdateAsync(BOL.Domain.DataSources.DataSourceFamily dataSourceFamily, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() => Context.DataSourceFamilySave(dataSourceFamily.Id, dataSourceFamily.LongName, dataSourceFamily.ShortName, userPrincipalities.GetUpdateDesktopUserId(), dataSourceFamily.Comment));
        }

        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int dataSourceFamilyId)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetDataSourceFamilyAssociations(dataSourceFamilyId);
                return _mapper.Map<IEnumerable<AssociatedObject>>(result);
            });

            
        }

        public Task DeleteAsync(int dataSourceFamilyId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The family is removed first and then dropped from favourites under the same
                // "SRCFM" code that RestoreAsync uses.
                Context.RemoveDataSourceFamily(dataSourceFamilyId, userPrincipalities.GetUpdateDesktopUserId(), 1);
                Context.RemoveFromFavourites("SRCFM", dataSourceFamilyId);
            });
        }

        public Task RestoreAsync(int dataSourceFamilyId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() => Context.sp_RestoreObject("SRCFM", dataSourceFamilyId, userPrincipalities.GetUpdateDesktopUserId()));
        }
            
        public Task SaveForSelectionAsync(int selectionId, IEnumerable<int> dataSourceFamilyIds, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Replaces rather than merges: every family is removed from the selection before
                // the given IDs are added, so an empty list leaves the selection with no families.
                Context.SelectionRemoveAllDataSourceFamilies(selectionId, false,
                    userPrincipalities.GetUpdateDesktopUserId());
                Context.SelectionAddDataSourceFamilies(selectionId, dataSourceFamilyIds, false,
                    userPrincipalities.GetUpdateDesktopUserId());
            });
        }
    }
}
