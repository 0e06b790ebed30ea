/*
 * Creates, reads and clears PrinoNexLink user sessions through stored procedures.
 * CreateUserSession returns the Guid ids the procedure yields, GetUserSession reads session rows
 * by such a Guid with bClearEntry passed as a bit, and CleanSessions runs a procedure with no
 * arguments or result.
 */
using RENBEBEX.DAL.Results.Passthrough;
using RENBEBEX.DAL.Results.Users;
using System.Data;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext
    {
        public DbSet<sproc_PrinoNexLink_GetUserSession_Result> PrinoNexLinkUserSession { get; set; }

        public IEnumerable<sproc_PrinoNexLink_GetUserSession_Result> sproc_PrinoNexLink_GetUserSession(
                Guid? gGUID,
                bool? bClearEntry
            )
        {
            var pPopulation = CreateSqlParameter("gGUID", gGUID, SqlDbType.UniqueIdentifier);
            var pIssues = CreateSqlParameter("bClearEntry", bClearEntry, SqlDbType.Bit);

            // Both arguments may be null, and the rows map to the result type that
            // BuildPassthroughModel marks keyless.
            return PrinoNexLinkUserSession.FromSqlRaw("dbo.sproc_PrinoNexLink_GetUserSession @gGUID, @bClearEntry", pPopulation, pIssues).ToList();
        }

        public void sproc_PrinoNexLink_CleanSessions()
        {
            Database.ExecuteSqlRaw("dbo.sproc_PrinoNexLink_CleanSessions");
        }

        public IEnumerable<Guid?> sproc_PrinoNexLink_CreateUserSession(
           int? plMP5UserID,
           byte? plMP5RoleID,
           string psComputer
       )
        {
            var pUser = CreateSqlParameter("plMP5UserID", plMP5UserID, SqlDbType.Int);
            var pRole = CreateSqlParameter("plMP5RoleID", plMP5RoleID, SqlDbType.TinyInt);
            var pComputer = CreateSqlParameter("psComputer", psComputer, SqlDbType.NVarChar);

            // ToList runs the procedure at once; the Select that picks gUniqueID then works over
            // the in-memory list, so enumerating the result again does not call the database.
            return CreateUserSessionResult.FromSqlRaw("dbo.sproc_PrinoNexLink_CreateUserSession @plMP5UserID, @plMP5RoleID, @psComputer", pUser, pRole, pComputer).ToList().Select(x => x.gUniqueID);
        }
    }

    public partial class DataDBContext : DbContext
    {
        private void BuildPassthroughModel(ModelBuilder modelBuilder)
        {
            // Only the GetUserSession result type is configured here.
            modelBuilder.Entity<sproc_PrinoNexLink_GetUserSession_Result>().HasNoKey();
        }
    }
}
