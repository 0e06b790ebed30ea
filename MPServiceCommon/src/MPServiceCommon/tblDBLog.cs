/*
 * Maps one log entry that points to a message, computer and application through nullable IDs. It
 * also links to other log entries of its own type and to latest-activity rows that refer back to
 * it.
 */
namespace MPServiceCommon
{
    using System;
    using System.Collections.Generic;
    
    public class tblDBLog
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblDBLog()
        {
            this.tblDBLog1 = new HashSet<tblDBLog>();
            this.tblDBLogLatestActivities = new HashSet<tblDBLogLatestActivity>();
        }
    
        public int ID { get; set; }
        public int lMessageID { get; set; }
        public Nullable<System.DateTime> Timestamp { get; set; }
        public Nullable<int> lComputerID { get; set; }
        public Nullable<int> lApplicationID { get; set; }
        public Nullable<int> ErrorNumber { get; set; }
        public string Location { get; set; }
        public string Source { get; set; }
        public Nullable<int> Severity { get; set; }
        public Nullable<int> lUsernameID { get; set; }
        public Nullable<bool> bEmailedToRENBEBEX { get; set; }
        public Nullable<int> lAppVersionID { get; set; }
        public Nullable<int> lDBVersionID { get; set; }
        public Nullable<int> ParentID { get; set; }
    
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblDBLog> tblDBLog1 { get; set; }
        public virtual tblDBLog tblDBLog2 { get; set; }
        public virtual tblDBLogApplication tblDBLogApplication { get; set; }
        public virtual tblDBLogComputer tblDBLogComputer { get; set; }
        public virtual tblDBLogMessage tblDBLogMessage { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblDBLogLatestActivity> tblDBLogLatestActivities { get; set; }
    }
}
