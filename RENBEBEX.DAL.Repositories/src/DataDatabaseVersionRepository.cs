using RENBEBEX.BOL.Interfaces.Repositories.Data;
using System;
using System.Globalization;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;

namespace RENBEBEX.DAL.Repositories
{
    /// <summary>
    /// Public Class DataDatabaseVersionRepository : BaseRepository, IDataDatabaseVersionRepository.
    /// </summary>
    /// <seealso cref="BaseRepository" />
    /// <seealso cref="IDataDatabaseVersionRepository" />
    public class DataDatabaseVersionRepository : BaseRepository, IDataDatabaseVersionRepository
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataDatabaseVersionRepository" /> class.
        /// </summary>
        /// <param name="lazyContext">The lazy context.</param>
        public DataDatabaseVersionRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        {

        }

        /// <summary>
        /// Gets the database version.
        /// </summary>
        /// <returns>The database version, or -1 if the database does not exist.</returns>
        public async Task<double> GetDatabaseVersionAsync()
        {
            // Checking that the database exists first keeps a first-time install from throwing on
            // the missing table.
            if (((RelationalDatabaseCreator) Context.Database.GetService<IDatabaseCreator>()).Exists())
            {
                // FirstAsync throws when the key info table is empty.
                var result = await Context.tblKeyInfoes.FirstAsync().ConfigureAwait(false);
                // The first segment is skipped and the second and third form the number, so
                // "1.4.2" gives 4.2; a string with fewer than three segments throws.
                string[] version = result.sDatabaseVersion.Split('.');
                var major = int.Parse(version[1], CultureInfo.InvariantCulture);
                var minor = int.Parse(version[2], CultureInfo.InvariantCulture);
                // The minor part is divided by 10, so minor 12 gives major + 1.2, and any minor of
                // 10 or more overlaps with the next major.
                return (major + ((double) minor / 10));
            }

            return -1;
        }
    }
}
