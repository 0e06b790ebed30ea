/*
 * Holds one database record: server and database name, description, admin email, connection
 * options, credentials, authentication flags, and a nullable update time and deleted flag.
 */
namespace MPServiceCommon
{
    using System;
    
    public partial class usp_Database_Load_Result
    {
        public int ID { get; set; }
        public string Description { get; set; }
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string AdminEmail { get; set; }
        public string ConnectionOptions { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<bool> bDeleted { get; set; }
        public bool IsPlainText { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IsWinAuth { get; set; }
    }
}
