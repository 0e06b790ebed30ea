/*
 * Declares async management of single data sources: archive, delete, restore, add, update, fetch
 * by id, association lookup, name validation and a status-filtered list for a user. Every write
 * takes the user's principalities; add returns an int while update returns nothing.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.DataSources;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.DataSources
{
    public interface IDataSourceManager
    {
        Task ArchiveAsync(int dataSourceId, UserPrincipalities userPrincipalities);
        Task DeleteAsync(int dataSourceId, UserPrincipalities userPrincipalities);
        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int dataSourceId);
        Task<DataSource> GetAsync(int dataSourceId);
        Task RestoreAsync(int dataSourceId, UserPrincipalities userPrincipalities);
        Task<int> AddAsync(DataSource dataSource, bool updateSelections, UserPrincipalities userPrincipalities);
        Task UpdateAsync(DataSource dataSource, bool updateSelections, UserPrincipalities userPrincipalities);
        /// <summary>
        /// Takes the data source's own id along with the candidate name and returns a
        /// DuplicateEntity.
        /// </summary>
        Task<DuplicateEntity> ValidateNameAsync(string name, int dataSourceId);
        Task<IEnumerable<KeyValuePair<int, string>>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities);
    }
}
