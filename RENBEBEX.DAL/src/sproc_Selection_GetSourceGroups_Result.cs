/*
 * A group record with the same fields as the group-by-site classes except lSiteID. It holds names,
 * updater, update time, comment, deletion flag and optional status.
 */
namespace RENBEBEX.DAL
{
    using System;
    
    public class sproc_Selection_GetSourceGroups_Result
    {
        public int lGroupID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        /// <summary>
        /// Non-nullable, so an unset update reads DateTime.MinValue.
        /// </summary>
        public System.DateTime dtUpdate { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
    }
}
