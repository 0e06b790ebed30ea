/*
 * Reads server reports and options through stored procedures and sets the EF Core mapping those
 * reads rely on. Reads run through FromSqlRaw and are materialized with ToList, while the save
 * method runs its procedure only for its effect.
 */
using RENBEBEX.DAL.Entities.Options;
using RENBEBEX.DAL.Results.Options;
using System.Data;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext
    {
        public DbSet<tblServerReport> tblServerReports { get; set; }
        public DbSet<tblOption> tblOptions { get; set; }
        /// <summary>
        /// This is a second set over the same tblServerReport type, and GetServerReports reads
        /// through this one rather than tblServerReports.
        /// </summary>
        public DbSet<tblServerReport> tblServerReport { get; set; }

        public IEnumerable<tblServerReport> GetServerReports()
        {
            return tblServerReport.FromSqlRaw("dbo.usp_ServerReport_List").ToList();
        }

        public IEnumerable<OptionsResult> GetOptions()
        {
            // OptionsResult is keyless per BuildOptionsModel, so the returned rows are not
            // tracked.
            return Options.FromSqlRaw("dbo.sp_ListOptions").ToList();
        }

        public void usp_SaveOptionValue(string keyDefault, string valueLocal, string valuePlural)
        {
            var pDefault = CreateSqlParameter("psDefault", keyDefault, SqlDbType.NVarChar);
            var pLocal = CreateSqlParameter("psLocal", valueLocal, SqlDbType.NVarChar);
            var pPlural = CreateSqlParameter("psPlural", valuePlural, SqlDbType.NVarChar);

            // Parameters are bound by name, so psDefault, psLocal and psPlural must match the
            // placeholders.
            Database.ExecuteSqlRaw("dbo.usp_SaveOptionValue @psDefault, @psLocal, @psPlural", pDefault, pLocal, pPlural);
        }
    }

    public partial class DataDBContext : DbContext
    {
        private void BuildOptionsModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<OptionsResult>().HasNoKey();
            modelBuilder.Entity<ObjectOptionResult>().HasNoKey();
            // sLimitChar maps to a fixed-length character column, whose values SQL Server pads
            // with trailing spaces to the declared length.
            modelBuilder.Entity<tblServerReport>().Property(e => e.sLimitChar).IsFixedLength();
        }
    }
}
