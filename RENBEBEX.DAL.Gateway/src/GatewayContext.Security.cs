/*
 * Feature and activation data for the shared context. The two granted-feature saves build named
 * parameters by hand, sending a null id or string as DBNull.Value, and the list call reads
 * MP5Feature rows, which BuildSecurityModel marks keyless and configures to be written without an
 * OUTPUT clause. FeatureAuditSave records a feature package change for a user, with the acting
 * user taken from UpdateParameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.DAL.Gateway.Entities;
using RENBEBEX.DAL.Gateway.Entities.Security;
using RENBEBEX.DAL.Gateway.Results.Security;
using Microsoft.Data.SqlClient;

namespace RENBEBEX.DAL.Gateway
{
    public partial class GatewayContext 
    {
        #region Security

        public DbSet<tblActivation> tblActivations { get; set; }
        public DbSet<PrincipalityObjectType> PrincipalityObjectTypes { get; set; }
        public DbSet<tblFeature> tblFeatures { get; set; }

        #endregion


        #region Results
        #region Results

        /// <summary>
        /// MP5Features is both the read target of sproc_GrantedFeatures_List and a keyless entity;
        /// see BuildSecurityModel.
        /// </summary>
        public DbSet<MP5Feature> MP5Features { get; set; }

        #endregion

        #endregion


        #region Functions

        #endregion


        #region Sprocs

        /// <summary>
        /// A null feature id or code reaches the procedure as SQL NULL rather than being left out.
        /// </summary>
        public void sproc_GrantedFeatures_Save(int? plFeatureID, string psGrantedFeatureCode)
        {
            var paramPlFeatureID = new SqlParameter
            {
                ParameterName = "plFeatureID",
                Value = plFeatureID.HasValue ? plFeatureID.Value : DBNull.Value,
                DbType = System.Data.DbType.Int32
            };


            var paramPsGrantedFeatureCode = new SqlParameter
            {
                ParameterName = "psGrantedFeatureCode",
                Value = (object)psGrantedFeatureCode ?? DBNull.Value,
                DbType = System.Data.DbType.String
            };

            Database.ExecuteSqlRaw("dbo.sproc_GrantedFeatures_Save @plFeatureID, @psGrantedFeatureCode", paramPlFeatureID, paramPsGrantedFeatureCode);
        }

        /// <summary>
        /// Same shape as the save above, but sends the granted users as one string.
        /// </summary>
        public void sproc_GrantedFeatures_SaveUsers(int? plFeatureID, string psGrantedUsers)
        {
            var paramPlFeatureID = new SqlParameter
            {
                ParameterName = "plFeatureID",
                Value = plFeatureID.HasValue ? plFeatureID.Value : DBNull.Value,
                DbType = System.Data.DbType.Int32
            };


            var paramPsGrantedUsers = new SqlParameter
            {
                ParameterName = "psGrantedUsers",
                Value = (object)psGrantedUsers ?? DBNull.Value,
                DbType = System.Data.DbType.String
            };

            Database.ExecuteSqlRaw("dbo.sproc_GrantedFeatures_SaveUsers @plFeatureID, @psGrantedUsers", paramPlFeatureID, paramPsGrantedUsers);
        }

        /// <summary>
        /// Reads every granted feature row; no parameters.
        /// </summary>
        public IEnumerable<MP5Feature> sproc_GrantedFeatures_List()
        {
            return MP5Features
                .FromSqlRaw("dbo.sproc_GrantedFeatures_List", Array.Empty<object>())
                .ToList();
        }
        #endregion


        #region Commands

        public void FeatureAuditSave(int featurePackage, Guid userId, bool isRemove, UpdateParameters updateParameters)
        {
            Database.ExecuteSqlRaw("dbo.usp_FeatureHistory_Save @p0, @p1, @p2, @p3", new object[] { featurePackage, userId, isRemove, updateParameters.UserId });
        }

        #endregion


        #region Result Sets
        #endregion

        private void BuildSecurityModel(ModelBuilder modelBuilder)
        {
            #region Security

            modelBuilder.Entity<MP5Feature>().HasNoKey();
            // With the OUTPUT clause turned off, EF writes to this table without one, the form SQL
            // Server requires for tables that carry triggers.
            modelBuilder.Entity<MP5Feature>().ToTable(tbl => tbl.UseSqlOutputClause(false));

            #endregion

        }

    }

}
