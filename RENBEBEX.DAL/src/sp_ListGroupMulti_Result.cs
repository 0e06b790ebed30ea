/*
 * A mutable group record whose properties match sp_ListGroupBySite_Result exactly in name, type
 * and order. Copying values between the two is therefore a one-to-one assignment of every
 * property.
 */
namespace RENBEBEX.DAL
{
    using System;
    
    public class sp_ListGroupMulti_Result
    {
        public int lGroupID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lSiteID { get; set; }
        public int lUpdateUserID { get; set; }
        public System.DateTime dtUpdate { get; set; }
        public string sComment { get; set; }
        /// <summary>
        /// Plain bool, so an unset record reads false and cannot express an unknown deletion state.
        /// </summary>
        public bool bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
    }
}
