/*
 * Declares async add, lookup by id or name, update and listing of data qualifiers; only add and
 * update take the user's principalities.
 */
using RENBEBEX.BOL.Domain.DataQualifiers;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.DataQualifiers
{
    public interface IDataQualifierManager
    {
        Task<int> AddAsync(DataQualifier qualifier, UserPrincipalities userPrincipalities);
        Task<DataQualifier> GetAsync(int id);
        Task<DataQualifier> GetByNameAsync(string name);
        Task<int> UpdateAsync(DataQualifier qualifier, UserPrincipalities userPrincipalities);
        /// <summary>
        /// Lists FilteredDataQualifier items rather than full DataQualifier objects.
        /// </summary>
        Task<IEnumerable<FilteredDataQualifier>> GetAllAsync();
    }
}
