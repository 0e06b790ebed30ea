/*
 * Checks whether a selection in a database can be deleted: usp_Selection_CheckDelete sends the
 * database and selection ids positionally and returns every row as a keyless result, registered by
 * BuildSelectionModel from OnModelCreating.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using RENBEBEX.DAL.Gateway.Results.Selections;

namespace RENBEBEX.DAL.Gateway
{
    public partial class GatewayContext 
    {
        #region Selections

        #endregion


        #region Results

        public DbSet<usp_Selection_CheckDelete_Result> SelectionCheckDelete { get; set; }

        #endregion


        #region Functions

        public IEnumerable<usp_Selection_CheckDelete_Result> usp_Selection_CheckDelete(int databaseId, int selectionId)
        {
            return SelectionCheckDelete
                .FromSqlRaw("dbo.usp_Selection_CheckDelete @p0, @p1", databaseId, selectionId)
                .ToList();
        }

        #endregion


        #region Sprocs
        #endregion
        #region Commands
        #endregion


        #region Result Sets
        #endregion

        private void BuildSelectionModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<usp_Selection_CheckDelete_Result>().HasNoKey();

        }

    }

}
