/*
 * Holds one nullable DateTime, dtDateStart, which is null when unset.
 */
using System;

namespace RENBEBEX.DAL.Results.Thresholds
{
    public class usp_ComplianceGrid_DateList_Result
    {
        public Nullable<System.DateTime> dtDateStart { get; set; }
    }
}
