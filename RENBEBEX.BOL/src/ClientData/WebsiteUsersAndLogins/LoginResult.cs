/*
 * Reports the outcome of a login: whether it succeeded, the authentication mode, the chosen
 * database, the available databases and a version number.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Databases;
namespace RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins;

public class LoginResult
{
    public bool bLoggedIn;
    public bool isWinAuth;
    public int iDatabaseID;
    /// <summary>
    /// The list starts empty, so it can be enumerated without a null check unless it is set to null
    /// later.
    /// </summary>
    public IEnumerable<DatabaseListing> databases = new List<DatabaseListing>();
    public bool bFeatureEnabled = true;
    public double dbVersion;
}
