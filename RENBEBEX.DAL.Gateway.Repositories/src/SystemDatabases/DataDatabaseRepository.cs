/*
 * Reads database records from the gateway context and returns them either as id-and-description
 * pairs or as Database objects, running each query inside AsyncHelper.Async. A lookup by server
 * and database name, a per-user list mapped through AutoMapper, and a list of every record not
 * flagged as deleted share the same lazily created context from the base repository.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.DAL.Gateway.Results.Databases;
using RENBEBEX.DAL.Gateway.Results.Objects;

namespace RENBEBEX.DAL.Gateway.Repositories.SystemDatabases;

public class DataDatabaseRepository(Lazy<GatewayContext> context, IMapper mapper) : BaseRepository(context), IDataDatabaseRepository
{
    public Task<IEnumerable<KeyValuePair<int, string>>> GetByDetailsAsync(string server, string databaseName)
    {
        // Both arguments must be non-null because Trim is called on them; trimming plus the
        // case-insensitive comparison lets " Sales " match a stored "sales".
        databaseName = databaseName.Trim();
        server = server.Trim();
        return AsyncHelper.Async(() => Context.usp_Database_Load().Where(x => x.DatabaseName.Equals(databaseName, StringComparison.InvariantCultureIgnoreCase) && x.ServerName.Equals(server, StringComparison.InvariantCultureIgnoreCase)).Select(x => new KeyValuePair<int, string>(x.lDatabaseId, x.Description)));
    }

    public Task<IEnumerable<KeyValuePair<int, string>>> ListDatabasesForUserAsync(Guid userId) => AsyncHelper.Async(() =>
    {
        var results = Context.GetAllDatabasesForUser(userId);
        return mapper.Map<IEnumerable<KeyValuePair<int, string>>>(results);
    });

    public Task<IEnumerable<Database>> GetAllAsync() => AsyncHelper.Async(All);

    /// <summary>
    /// Rows whose bDeleted is null are left out along with deleted rows, and ToList runs the query
    /// inside the Async call rather than when the caller enumerates.
    /// </summary>
    private IEnumerable<Database> All() => Context.tblDatabases.Where(x => x.bDeleted != null && x.bDeleted.Value == false).Select(x => new Database { Id = x.lDatabaseId, Name = x.Description, DatabaseName = x.DatabaseName, Server = x.ServerName }).ToList().AsEnumerable();
}
