/*
 * Stores and reads the hash of the active report token: SaveReportTokenHash records a hash with a
 * user name, LoadActiveReportTokenHash reads back the first active row or null, and
 * DeleteActiveReportTokenHash runs the delete procedure with a user name. The result shape is
 * keyless, set up by BuildReportTokensModel from OnModelCreating.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.DAL.Gateway.Entities.ReportTokens;

namespace RENBEBEX.DAL.Gateway
{
    public partial class GatewayContext 
    { 
        #region Results

        public DbSet<ReportTokenResult> ReportTokenHashes { get; set; }

        #endregion


        #region Functions

        public ReportTokenResult LoadActiveReportTokenHash()
        {
            return ReportTokenHashes
                .FromSqlRaw("dbo.usp_ReportToken_LoadActive")
                .ToList()
                .FirstOrDefault();
        }

        #endregion


        #region Sprocs
        #endregion
        #region Commands

        public void SaveReportTokenHash(string tokenHash, string userName)
        {
            Database.ExecuteSqlRaw("dbo.usp_ReportToken_Save @p0, @p1", tokenHash, userName);
        }

        public void DeleteActiveReportTokenHash(string userName)
        {
            Database.ExecuteSqlRaw("dbo.usp_ReportToken_DeleteActive @p0", userName);
        }


        #endregion


        #region Result Sets
        #endregion

        private void BuildReportTokensModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<ReportTokenResult>().HasNoKey();
        }

    }

}
