/*
 * A plain data holder for one activity entry keyed by a Guid, with the activity text, page URL,
 * parameters and two timestamps.
 */
using System;

namespace RENBEBEX.DAL.Gateway
{
    using System;
    
    public partial class usp_GetUserActivityLog_Result
    {
        public System.Guid ActivityLogID { get; set; }
        public string Activity { get; set; }
        public string PageUrl { get; set; }
        public System.DateTime ActivityDate { get; set; }
        /// <summary>
        /// Nullable, unlike ActivityDate.
        /// </summary>
        public Nullable<System.DateTime> CurrentDate { get; set; }
        public string ActivityParameters { get; set; }
    }
}
