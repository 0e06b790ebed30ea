/*
 * Plain values; lSuiteID defaults to 0, dtUpdate is nullable, and the strings default to null.
 */
using System;

namespace RENBEBEX.DAL.Results.Variables
{
    public class usp_Suite_ListSelected_Result
    {
        public int lSuiteID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public string sComment { get; set; }
    }
}
