/*
 * Plain settable values; lSuiteID, lUpdateUserID and bDeleted are non-nullable, while dtUpdate,
 * lSampleTypeID and lStatusID can be null.
 */
using System;

namespace RENBEBEX.DAL.Results.Variables
{
    public class sp_LoadSuite_Result
    {
        public int lSuiteID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public Nullable<DateTime> dtUpdate { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<int> lSampleTypeID { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        /// <summary>
        /// sUpdateUser is a string held apart from lUpdateUserID; nothing here keeps them
        /// consistent.
        /// </summary>
        public string sUpdateUser { get; set; }
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
    }
}
