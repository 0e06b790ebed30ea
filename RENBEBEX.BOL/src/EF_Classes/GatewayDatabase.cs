/*
 * Reads and writes the gateway database through Entity Framework: activation records, the database
 * list, granted features and each user's current database setting. Most methods build a fresh
 * GatewayContext with EFGatewayContextBuilder().Build(""), run one query or stored procedure, and
 * copy the result into a list before the using block disposes that context. The constructor also
 * builds one context that the object keeps in _gateway, and RecordWebActivation runs its stored
 * procedure, insert and save on that kept context. UpdateDatabaseForUsername looks the user up
 * through GatewayUserRepository and changes the setting through its own context.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL.Gateway;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace RENBEBEX.BOL.EF_Classes
{
    /// <summary>
    /// Handles Data Base details (Connection Strings from Gateway database)
    /// </summary>
    public class GatewayDatabase : IGatewayDatabase
    {
        /// <summary>
        /// Built once in the constructor and kept for the object's lifetime; RecordWebActivation
        /// does all of its work on this context.
        /// </summary>
        private GatewayContext _gateway;

        public GatewayDatabase()
        {
            _gateway = new EFGatewayContextBuilder().Build("");
        }

        /// <summary>
        /// Returns the activation with the latest dtDate, or null when tblActivations has no rows.
        /// </summary>
        public tblActivation GetLastWebActivation()
        {
            using (GatewayContext gateway = new EFGatewayContextBuilder().Build(""))
            {
                return gateway.tblActivations.OrderByDescending(act => act.dtDate).FirstOrDefault();
            }
        }

        public void RecordWebActivation(string sMachineName, string sCompanyCode, string sLicenceKey, string sCurrentUser)
        {
            using (GatewayContext gateway = new EFGatewayContextBuilder().Build(""))
            {
                // The stored procedure runs before the new activation row is added; SaveChanges
                // below then saves the added row on the same context.
                _gateway.usp_Database_UpdateEncryptWithNewCompanyCode(sCompanyCode);

                tblActivation activation = new tblActivation()
                {
                    sCompanyCode = sCompanyCode,
                    sLicenceKey = sLicenceKey,
                    sUser = sCurrentUser,
                    dtDate = DateTime.Now,
                    sMachineName = sMachineName
                };
                _gateway.tblActivations.Add(activation);
                _gateway.SaveChanges();
            }
        }

        public IEnumerable<usp_Database_Load_Result> ListDatabases()
        {
            using (GatewayContext gateway = new EFGatewayContextBuilder().Build(""))
            {
                IEnumerable<usp_Database_Load_Result> s = gateway.usp_Database_Load().Select(db => db);
                // ToList reads every row into memory while the context is still open, so callers
                // can enumerate the result after the using block has disposed it.
                return s.ToList();
            }
        }
        
        public IEnumerable<MP5Feature> ListFeatures()
        {          
            using (GatewayContext gateway = new EFGatewayContextBuilder().Build(""))
            {
                var featureList = gateway.sproc_GrantedFeatures_List().Select(f => f);
                // Materialised with ToList before the context is disposed, as in ListDatabases.
                return featureList.ToList();
            }
        }

        public IEnumerable<tblDatabase> ListDatabasesForWebUserAndRoles(string p_strUser)
        {            
            using (GatewayContext gateway = new EFGatewayContextBuilder().Build(""))
            {
                // The stored procedure gets the user name as given and returns the databases for
                // that user; the rows are copied before disposal.
                var databaseList = gateway.sproc_GetDatabasesUserAndRoleSQL(p_strUser).Select(db => db);
                return databaseList.ToList();
            }
        }

        public IEnumerable<tblDatabase> ListAllDatabases()
        {
            using (GatewayContext gateway = new EFGatewayContextBuilder().Build(""))
            {

                // Rows marked bDeleted are left out; every other row in tblDatabases is returned.
                var databaseList = from db in gateway.tblDatabases
                                   where db.bDeleted == false
                                   select db;
                return databaseList.ToList();
            }
        }


        public void UpdateDatabaseForUsername(string username, int databaseID)
        {
            using (GatewayContext gateway = new EFGatewayContextBuilder().Build(""))
            {
                using (EF_Repositories.GatewayUserRepository _gatewayUserRepo = new EF_Repositories.GatewayUserRepository())
                {
                    // The user is matched by exact UserName through the separate user repository,
                    // which is disposed along with this method's context.
                    aspnet_Users user = _gatewayUserRepo.GetAll().FirstOrDefault(x => x.UserName == username);
                    tblUserPersonalSetting userToUpdate = gateway.tblUserPersonalSettings.FirstOrDefault(x => x.UserID == user.UserId);
                    // When the user has no personal settings row, nothing is changed and nothing
                    // is saved.
                    if (userToUpdate != null)
                    {
                        userToUpdate.lCurrentDatabaseID = databaseID;
                        gateway.SaveChanges();
                    }
                }                
            }
        }
    }
}
