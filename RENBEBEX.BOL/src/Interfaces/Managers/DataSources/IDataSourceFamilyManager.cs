/*
 * Declares async management of data source families: lookup by id or name, listing as named
 * entries with children, add, update, delete, restore and association lookup. Add, update, delete
 * and restore take the user's principalities, while the plain reads do not.
 */
using RENBEBEX.BOL.Domain.DataSources;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.DataSources
{
    public interface IDataSourceFamilyManager
    {
        Task<DataSourceFamily> GetAsync(int dataSourceFamilyId);
        Task<IEnumerable<EntityNamePairWithChildren>> GetAllAsync();
        Task<DataSourceFamily> GetByNameAsync(string name);
        /// <summary>
        /// Add and update both carry the updateSelections flag and return an int.
        /// </summary>
        Task<int> AddAsync(DataSourceFamily dataSourceFamily, UserPrincipalities userPrincipalities, bool updateSelections);
        Task<int> UpdateAsync(DataSourceFamily dataSourceFamily, UserPrincipalities userPrincipalities, bool updateSelections);
        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int dataSourceFamilyId);
        Task DeleteAsync(int dataSourceFamilyId, UserPrincipalities userPrincipalities);
        Task RestoreAsync(int dataSourceFamilyId, UserPrincipalities userPrincipalities);
        /// <summary>
        /// Filters the family list by a StatusFilter, scoped through the user's principalities.
        /// </summary>
        Task<IEnumerable<EntityNamePairWithChildren>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities);
    }
}
