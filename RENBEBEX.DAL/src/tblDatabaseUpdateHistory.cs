/*
 * Maps tblDatabaseUpdateHistory: one script run with its name, optional GUID and revision, start
 * and completion times, and a database version held as a date. Every column except the key is
 * nullable.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblDatabaseUpdateHistory")]
    public partial class tblDatabaseUpdateHistory
    {
        [Key]
        public int lDatabaseUpdateHistoryID { get; set; }
        public Nullable<System.DateTime> dtDateRun { get; set; }
        public Nullable<System.DateTime> dtDateCompleted { get; set; }
        [StringLength(1000)]
        public string sScriptName { get; set; }
        public Nullable<System.Guid> uScriptID { get; set; }
        public Nullable<int> lScriptRevision { get; set; }
        public Nullable<System.DateTime> dtDatabaseVersion { get; set; }
    }
}
