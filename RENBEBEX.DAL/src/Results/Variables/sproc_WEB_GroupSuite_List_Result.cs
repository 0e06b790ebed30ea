/*
 * Two plain values; lSuiteID is int? here, so unlike similar classes it can be null.
 */
using System;

namespace RENBEBEX.DAL.Results.Variables
{
    public class sproc_WEB_GroupSuite_List_Result
    {
        public Nullable<int> lSuiteID { get; set; }
        public string sLongName { get; set; }
    }
}
