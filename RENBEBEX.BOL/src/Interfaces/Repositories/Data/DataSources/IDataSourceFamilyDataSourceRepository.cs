/*
 * Links data sources to data source families and reads those links from either side. From the
 * family side it returns id-name pairs; from the source side it returns int ids. Add and remove
 * both take an updateSelections flag and the acting user's principalities.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.DataSources
{
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using RENBEBEX.BOL.Domain.Users;

    public interface IDataSourceFamilyDataSourceRepository
    {
        Task<IEnumerable<KeyValuePair<int, string>>> GetForDataSourceFamilyAsync(int dataSourceFamilyId);

        /// <summary>
        /// The updateSelections flag lets the caller choose whether selections are touched as well
        /// as the link itself.
        /// </summary>
        Task AddAsync(int dataSourceId, int dataSourceFamilyId, bool updateSelections, UserPrincipalities userPrincipalities);

        Task RemoveAsync(int dataSourceId, int dataSourceFamilyId, bool updateSelections, UserPrincipalities userPrincipalities);

        Task<IEnumerable<int>> GetForDataSourceAsync(int dataSourceId);
    }
}
