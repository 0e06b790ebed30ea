/*
 * Plain settable values with no logic or validation.
 */
using System;

namespace RENBEBEX.DAL.Results.Sites
{
    public class GetSiteGroupResult
    {
        public int lSiteGroupId { get; set; }
        public string sSiteGroup { get; set; }
        /// <summary>
        /// Not nullable, so an unset dtUpdate reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime dtUpdate { get; set; }
        public int lUpdateUserId { get; set; }
        public bool bDeleted { get; set; }
        /// <summary>
        /// Nullable byte, null or 0 to 255, whereas bDeleted above cannot be null and reads false
        /// when unset.
        /// </summary>
        public Nullable<byte> lStatusId { get; set; }
        public Nullable<int> lContactId { get; set; }
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
    }
}
