/*
 * Holds one nullable dtStart and dtEnd pair; either may be missing on its own.
 */
using System;

namespace RENBEBEX.DAL
{
    public class sproc_WEB_Graphing_FilteredDataSummary_Json_Result1
    {
        public DateTime? dtStart { get; set; } // dtStart
        public DateTime? dtEnd { get; set; } // dtEnd
    }
}
