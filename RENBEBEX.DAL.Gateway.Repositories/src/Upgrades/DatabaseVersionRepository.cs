/*
 * Reports the gateway database version as three dot-separated parts with their leading zeros
 * stripped, or an empty string when the database does not exist.
 */
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Upgrades;
using RENBEBEX.DAL.Gateway.Entities.Upgrades;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;

namespace RENBEBEX.DAL.Gateway.Repositories.Upgrades;

[RegisterInService]
public class DatabaseVersionRepository : BaseRepository, IDatabaseVersionRepository, IDisposable
{
    public DatabaseVersionRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
    {
    }

    /// <summary>
    ///     Gets the database version, returns empty string if there is no database.
    /// </summary>
    /// <returns>
    ///     The <see cref="string"></see>.
    /// </returns>
    public async Task<string> GetDatabaseVersionAsync()
    {
        // Existence is checked first through the relational database creator, so a missing
        // database yields an empty string instead of a failing query.
        if ((Context.Database.GetService<IDatabaseCreator>() as RelationalDatabaseCreator).Exists())
        {
            var dbResult = await Context.tblKeyInfoes.FirstOrDefaultAsync().ConfigureAwait(false);

            var completeVersion = dbResult.sDatabaseVersion;

            // Only the first three parts are kept, each loses its leading zeros, and an all-zero
            // part stays as 0: "05.00.0120.7" becomes "5.0.120".
            return string.Join(".", completeVersion.Split('.').Take(3).Select(s =>
            {
                var res = s.TrimStart('0');
                if (string.IsNullOrEmpty(res)) res = "0";
                return res;
            }));
        }

        return string.Empty;
    }
}
