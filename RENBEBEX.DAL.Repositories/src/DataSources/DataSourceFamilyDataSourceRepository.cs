/*
 * Reads and changes which data sources belong to which data source families through DataDBContext
 * methods. Each call is wrapped by AsyncHelper.Async into a Task. Adds and removes pass the
 * caller's updateSelections flag and the update desktop user ID taken from the principalities
 * object.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.DataSources;
using RENBEBEX.BOL.Services.Infrastructure;
using RENBEBEX.DAL.Repositories;

namespace RENBEBEX.DAL.Repositories.DataSources
{
    public class DataSourceFamilyDataSourceRepository : BaseRepository, IDataSourceFamilyDataSourceRepository
    {
        public DataSourceFamilyDataSourceRepository(System.Lazy<DataDBContext> lazyContext)
            : base(lazyContext)
        {
        }

        /// <summary>
        /// Projects each member row into a pair of source ID and name, with the projection written
        /// inside the async wrapper.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetForDataSourceFamilyAsync(int dataSourceFamilyId)
        {
            return AsyncHelper.Async(() => Context.GetDataSourceFamilyDataSources(dataSourceFamilyId)
                .Select(x => new KeyValuePair<int, string>(x.lSourceId, x.sName)));
        }

        public Task AddAsync(int dataSourceId, int dataSourceFamilyId, bool updateSelections,
            BOL.Domain.Users.UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(
                () =>
                    Context.AddDataSourceToDataSourceFamily(dataSourceId, dataSourceFamilyId, updateSelections,
                        userPrincipalities.GetUpdateDesktopUserId()));
        }

        public Task RemoveAsync(int dataSourceId, int dataSourceFamilyId, bool updateSelections,
            BOL.Domain.Users.UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(
                () =>
                    Context.RemoveDataSourceFromDataSourceFamily(dataSourceId, dataSourceFamilyId, updateSelections,
                        userPrincipalities.GetUpdateDesktopUserId()));
        }

        /// <summary>
        /// This is the reverse lookup: it gives the IDs of every family that contains the given
        /// data source.
        /// </summary>
        public Task<IEnumerable<int>> GetForDataSourceAsync(int dataSourceId)
        {
            return AsyncHelper.Async(() => Context.GetDataSourceFamiliesForDataSource(dataSourceId));
        }
    }
}
