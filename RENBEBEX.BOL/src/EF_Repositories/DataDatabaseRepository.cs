using RENBEBEX.DAL;
using System;
using System.Data.Entity;
using System.Globalization;
using System.Linq;

namespace RENBEBEX.BOL.EF_Repositories
{
    /// <summary>
    /// Reads a data database's schema version from its key info table.
    /// </summary>
    public class DataDatabaseRepository
    {
        /// <summary>
        /// Returns the Version number of the database as a double e.g. 5.18.2 would return 18.2
        /// </summary>
        public double GetDatabaseVersion(int databaseId)
        {
            string databaseConnectionString;
            try
            {
                databaseConnectionString = MPDatabase.GetEntityFrameworkConnectionString(databaseId);
            }
            catch (ArgumentNullException)
            {
                // when running from the my portal site, the lDatabaseId is always 0, so this will occur, but isn't a problem
                databaseConnectionString = string.Empty;
            }
            if (string.IsNullOrEmpty(databaseConnectionString))
            {
                return -1;
            }
            using (var db = new DataDBContext(databaseConnectionString, databaseId))
            {
                // A database that does not exist also returns -1, so callers cannot tell it apart
                // from a missing connection string.
                if (db.Database.Exists())
                {
                    // Takes the first key info row and assumes at least three dot-separated parts,
                    // the first of which is ignored.
                    string[] version = db.tblKeyInfoes.FirstOrDefault().sDatabaseVersion.Split('.');
                    var first = int.Parse(version[1], CultureInfo.InvariantCulture);
                    var last = int.Parse(version[2], CultureInfo.InvariantCulture);
                    // 5.18.2 gives 18 + 0.2 = 18.2. A last part of 10 or more carries over, so
                    // 5.18.12 gives 19.2.
                    var value = first + last / 10.0;
                    return value;
                }
                else
                {
                    return -1;
                }
            }
        }
    }
}
