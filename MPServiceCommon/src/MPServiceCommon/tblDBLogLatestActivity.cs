/*
 * Holds, for each application, a pointer to a log entry, its timestamp and its message. The
 * application ID is the only non-nullable key.
 */
namespace MPServiceCommon
{
    using System;
    
    public class tblDBLogLatestActivity
    {
        public int lApplicationID { get; set; }
        /// <summary>
        /// Null when no log entry is linked, in which case the tblDBLog navigation is also empty.
        /// </summary>
        public Nullable<int> lDBLogActivityID { get; set; }
        public Nullable<System.DateTime> dtTimestamp { get; set; }
        public Nullable<int> lMessageID { get; set; }
    
        public virtual tblDBLog tblDBLog { get; set; }
        public virtual tblDBLogApplication tblDBLogApplication { get; set; }
        public virtual tblDBLogMessage tblDBLogMessage { get; set; }
    }
}
