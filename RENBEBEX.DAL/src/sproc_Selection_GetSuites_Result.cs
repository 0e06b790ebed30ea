/*
 * A suite record whose properties match sproc_Selection_GetSuitesForSampleType_Result one for one,
 * so values copy across directly.
 */
namespace RENBEBEX.DAL
{
    using System;
    
    public class sproc_Selection_GetSuites_Result
    {
        public int lSuiteID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public string sComment { get; set; }
        /// <summary>
        /// Plain bool, so an unset record reads as not deleted.
        /// </summary>
        public bool bDeleted { get; set; }
        public Nullable<int> lSampleTypeID { get; set; }
        public Nullable<byte> lStatusID { get; set; }
    }
}
