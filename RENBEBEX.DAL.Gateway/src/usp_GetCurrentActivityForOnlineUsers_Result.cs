/*
 * A plain data holder with settable properties for one user's identity, an activity with its
 * parameters and page URL, and two timestamps.
 */
using System;

namespace RENBEBEX.DAL.Gateway
{
    using System;
    
    public partial class usp_GetCurrentActivityForOnlineUsers_Result
    {
        public System.Guid UserId { get; set; }
        public string UserName { get; set; }
        public string Activity { get; set; }
        public string ActivityParameters { get; set; }
        public string PageUrl { get; set; }
        public System.DateTime ActivityDate { get; set; }
        /// <summary>
        /// Unlike ActivityDate, this may be null, so check HasValue before reading it.
        /// </summary>
        public Nullable<System.DateTime> CurrentDate { get; set; }
    }
}
