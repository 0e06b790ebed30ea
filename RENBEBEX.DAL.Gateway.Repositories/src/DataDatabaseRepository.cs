/*
 * Reads database records through the gateway context and maps them to the domain Database type,
 * wrapping each query in AsyncHelper.Async so it returns a Task. The lookups call methods on the
 * context, and GetAllAsync queries the tblDatabases set directly. Only GetAllAsync fills
 * DatabaseName and Server; the other mappings set just Id and Name. The context is passed to
 * BaseRepository as a Lazy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using AutoMapper;
using RENBEBEX.DAL;
using RENBEBEX.BOL.Domain.Databases;

namespace RENBEBEX.DAL.Gateway.Repositories
{
    public class DataDatabaseRepository : BaseRepository, IDataDatabaseRepository
    {
        public DataDatabaseRepository(Lazy<GatewayContext> context)
            : base(context)
        {
        }

        /// <summary>
        /// Passes the database id straight to the context and returns the Guids it yields.
        /// </summary>
        public System.Threading.Tasks.Task<IEnumerable<Guid>> GetUsersWithAccessToDatabaseAsync(int databaseId)
        {
            return AsyncHelper.Async(() => Context.GetAllUsersWithAccessToDatabase(databaseId));
        }

        /// <summary>
        /// Both names match case-insensitively, so "SALES" finds "Sales"; more than one row can
        /// match, and Name takes the Description column.
        /// </summary>
        public System.Threading.Tasks.Task<IEnumerable<Database>> GetByDetailsAsync(string server, string databaseName)
        {
            return AsyncHelper.Async(() => Context.usp_Database_Load()
                    .Where(x => x.DatabaseName.Equals(databaseName, StringComparison.InvariantCultureIgnoreCase)
                                && x.ServerName.Equals(server, StringComparison.InvariantCultureIgnoreCase))
                    .Select(x => new Database
                        {
                            Id = x.lDatabaseId,
                            Name = x.Description
                        })
                );
        }

        public System.Threading.Tasks.Task<IEnumerable<Database>> ListDatabasesForUserAsync(string username)
        {
            // Name carries the display name here too, and DatabaseName and Server stay unset. The
            // current context lists a user's databases by user id, so the name is looked up first.
            return AsyncHelper.Async(() => Context.GetAllDatabasesForUser(Context.Users.Where(x => x.UserName == username).Select(x => x.Id).FirstOrDefault())
                    .Select(x => new Database
                        {
                            Id = x.Id,
                            Name = x.Name
                        })
                );
        }

        /// <summary>
        /// Rows with bDeleted null are dropped along with deleted ones, and ToList runs the query
        /// inside the delegate.
        /// </summary>
        public System.Threading.Tasks.Task<IEnumerable<Database>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
                Context.tblDatabases.Where(x => x.bDeleted != null && x.bDeleted.Value == false)
                    .Select(x => new Database
                    {
                        Id = x.lDatabaseId,
                        Name = x.Description,
                        DatabaseName = x.DatabaseName,
                        Server = x.ServerName,
                    }).ToList().AsEnumerable());
        }
    }
}
