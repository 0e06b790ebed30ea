using System.Collections.Generic;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.Interfaces
{
    /// <summary>
    /// Gateway-level data that covers activations, the database catalogue and the database each
    /// user is assigned to.
    /// </summary>
    public interface IGatewayDatabase
    {
        /// <summary>
        /// Gets the last web activation.
        /// </summary>
        /// <returns>The last web activation.</returns>
        tblActivation GetLastWebActivation();

        /// <summary>
        /// Records the web activation.
        /// </summary>
        /// <param name="sMachineName">Name of the s machine.</param>
        /// <param name="sCompanyCode">The s company code.</param>
        /// <param name="sLicenceKey">The s licence key.</param>
        /// <param name="sCurrentUser">The s current user.</param>
        void RecordWebActivation(string sMachineName, string sCompanyCode, string sLicenceKey, string sCurrentUser);

        /// <summary>
        /// Lists the databases.
        /// </summary>
        /// <returns>An enumerator for the result.</returns>
        IEnumerable<usp_Database_Load_Result> ListDatabases();

        /// <summary>
        /// Lists the features.
        /// </summary>
        /// <returns>The list of features.</returns>
        IEnumerable<MP5Feature> ListFeatures();

        /// <summary>
        /// Lists the databases for web user and roles.
        /// </summary>
        /// <param name="p_strUser">The string user.</param>
        /// <returns>List of databases.</returns>
        IEnumerable<tblDatabase> ListDatabasesForWebUserAndRoles(string p_strUser);

        /// <summary>
        /// Lists all databases.
        /// </summary>
        /// <returns>List of databases.</returns>
        IEnumerable<tblDatabase> ListAllDatabases();

        /// <summary>
	    /// Updates the database for username.
	    /// </summary>
	    /// <param name="username">The username.</param>
	    /// <param name="databaseID">The database ID.</param>
	    void UpdateDatabaseForUsername(string username, int databaseID);
    }
}
