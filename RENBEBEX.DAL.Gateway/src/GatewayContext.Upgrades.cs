/*
 * Maps the key-info, change-log, update-flag, update-history, script-log and gateway-flag tables
 * with no procedure wrappers. BuildUpgradesModel gives update flags a composite key and maps the
 * two version columns of tblKeyInfo as fixed length.
 */
using Microsoft.EntityFrameworkCore;
using RENBEBEX.DAL.Gateway.Entities.Upgrades;

namespace RENBEBEX.DAL.Gateway
{
    public partial class GatewayContext 
    {
        #region Upgrades

        public DbSet<tblKeyInfo> tblKeyInfoes { get; set; }
        public DbSet<tblDatabaseChangeLog> tblDatabaseChangeLogs { get; set; }
        public DbSet<tblDatabaseUpdateFlag> tblDatabaseUpdateFlags { get; set; }
        public DbSet<tblDatabaseUpdateHistory> tblDatabaseUpdateHistories { get; set; }
        public DbSet<tblDatabaseUpdate_ScriptLog> tblDatabaseUpdate_ScriptLog { get; set; }
        public DbSet<tblGatewayFlag> tblGatewayFlags { get; set; }

        #endregion


        #region Results
        #endregion


        #region Functions
        #endregion


        #region Sprocs
        #endregion


        #region Commands
        #endregion


        #region Result Sets
        #endregion

        private void BuildUpgradesModel(ModelBuilder modelBuilder)
        {
            // FlagID alone is not the key; a flag row is identified by FlagID together with
            // lDatabaseID, so the same flag can appear once per database.
            modelBuilder.Entity<tblDatabaseUpdateFlag>()
                .HasKey(e => new
                {
                    e.FlagID,
                    e.lDatabaseID
                });
            
            // IsFixedLength maps the column as char or nchar, so stored values are padded to the
            // column width.
            modelBuilder.Entity<tblKeyInfo>().Property(e => e.sDatabaseVersion).IsFixedLength();
            modelBuilder.Entity<tblKeyInfo>().Property(e => e.sWebVersion).IsFixedLength();
        }

    }

}
