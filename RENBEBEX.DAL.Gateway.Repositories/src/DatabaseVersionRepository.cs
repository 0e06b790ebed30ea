/*
 * Reports the gateway database version as a number by reading the dotted version string in the
 * first key info row. It returns -1.0 when the database does not exist.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.DAL.Gateway;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;

namespace RENBEBEX.DAL.Gateway.Repositories
{
    public class DatabaseVersionRepository : BaseRepository, IDatabaseVersionRepository, IDisposable
    {
        public DatabaseVersionRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
        {
        }

        public async Task<double> GetDatabaseVersionAsync()
        {
            // Existence is checked through the relational database creator, so a missing database
            // returns -1.0 instead of failing on the query.
            if ((Context.Database.GetService<IDatabaseCreator>() as RelationalDatabaseCreator).Exists())
            {
                var keyInfo = await (Context.tblKeyInfoes?.FirstOrDefaultAsync()).ConfigureAwait(false);
                var versions = keyInfo.sDatabaseVersion.Split('.');
                var version1 = int.Parse(versions[1], System.Globalization.CultureInfo.InvariantCulture);
                var version2 = int.Parse(versions[2], System.Globalization.CultureInfo.InvariantCulture);
                // Only the second and third dotted parts are used, so "1.5.3" gives 5 + 3 / 10.0 =
                // 5.3. A string with fewer than three parts throws IndexOutOfRangeException.
                return version1 + version2 / 10.0;
            }
            return -1.0;
        }
    }
}
