/*
 * Reads the data database's version from the first tblKeyInfoes row and strips leading zeros from
 * each dot-separated segment. It first asks EF Core's relational database creator whether the
 * database exists, so a missing database yields an empty string instead of a failed query.
 */
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Infrastructure;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Infrastructure
{
    [RegisterInService]
    public class DataDatabaseVersionRepository : BaseRepository, IDataDatabaseVersionRepository
    {
        public DataDatabaseVersionRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        {
        }

        public async Task<string> GetDatabaseVersionAsync()
        {
            if (((Microsoft.EntityFrameworkCore.Storage.RelationalDatabaseCreator)Context.Database.GetService<Microsoft.EntityFrameworkCore.Storage.IDatabaseCreator>()).Exists())
            {
                // FirstAsync throws when tblKeyInfoes has no rows, and any rows after the first
                // are ignored.
                var version = (await Context.tblKeyInfoes.FirstAsync().ConfigureAwait(false)).sDatabaseVersion;

                // Remove any leading zeroes, ie 05.80.0000.00.00 becomes 5.80.0000.00.00
                return string.Join(".", version.Split('.').Select(s =>
                {
                    s = s.TrimStart('0').Trim();
                    // A segment of only zeros, such as 0000, trims to empty and is restored as 0.
                    if (string.IsNullOrEmpty(s))
                    {
                        s = "0";
                    }

                    return s;
                }));
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
