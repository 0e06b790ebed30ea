
namespace RENBEBEX.BOL.ClientData.Databases
{
    /// <summary>
    /// Object to represent a database on the server instance
    /// </summary>
    public class Database
    {
        /// <summary>
        /// The ID of the database record
        /// </summary>
        public int lDatabaseID { get; set; }

        /// <summary>
        /// The name of the database
        /// </summary>
        public string sDatabaseName { get; set; }

        /// <summary>
        /// The display name of the database
        /// </summary>
        public string sDatabaseDisplayName { get; set; }

        /// <summary>
        /// Whether this is the currently selected database
        /// </summary>
        public bool bSelectedDatabase { get; set; }
    }
}
