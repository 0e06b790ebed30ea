/*
 * Adds the embedded-file table to the shared context; its hook BuildDocumentsModel is called from
 * OnModelCreating but configures nothing, so conventions alone map tblEmbeddedFile.
 */
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway
{
    public partial class GatewayContext 
    {
        #region Documents

        public DbSet<tblEmbeddedFile> tblEmbeddedFiles { get; set; }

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

        private void BuildDocumentsModel(ModelBuilder modelBuilder)
        {
        }

    }

}
