/*
 * A suite record with the same properties, in the same order, as sproc_Selection_GetSuites_Result.
 * It holds names, updater, optional update time, comment, deletion flag, optional sample type and
 * optional status.
 */
namespace RENBEBEX.DAL
{
    using System;
    
    public class sproc_Selection_GetSuitesForSampleType_Result
    {
        public int lSuiteID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        /// <summary>
        /// Nullable, so a suite with no sample type reads null.
        /// </summary>
        public Nullable<int> lSampleTypeID { get; set; }
        public Nullable<byte> lStatusID { get; set; }
    }
}
