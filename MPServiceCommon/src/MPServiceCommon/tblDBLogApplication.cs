/*
 * Maps one application name to its ID, together with the log entries recorded against it and a
 * single latest-activity row.
 */
namespace MPServiceCommon
{
    using System.Collections.Generic;
    
    public class tblDBLogApplication
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblDBLogApplication()
        {
            this.tblDBLogs = new HashSet<tblDBLog>();
        }
    
        public int lApplicationID { get; set; }
        public string sApplicationName { get; set; }
    
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblDBLog> tblDBLogs { get; set; }
        public virtual tblDBLogLatestActivity tblDBLogLatestActivity { get; set; }
    }
}
