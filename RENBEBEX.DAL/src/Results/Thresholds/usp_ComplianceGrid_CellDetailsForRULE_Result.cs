/*
 * Plain settable values; lThresholdInstanceID and lThresholdRuleID are the only non-nullable value
 * types, so they read 0 when unset, while every other value type can be null.
 */
using System;

namespace RENBEBEX.DAL.Results.Thresholds
{
    public class usp_ComplianceGrid_CellDetailsForRULE_Result
    {
        public int lThresholdInstanceID { get; set; }
        public Nullable<int> lThresholdLevelID { get; set; }
        public Nullable<int> lSamplePointID { get; set; }
        public Nullable<int> lVariableID { get; set; }
        /// <summary>
        /// dLowerLimit and dUpperLimit are independently nullable, so either bound may be absent;
        /// no ordering between them is checked here.
        /// </summary>
        public Nullable<double> dLowerLimit { get; set; }
        public Nullable<double> dUpperLimit { get; set; }
        /// <summary>
        /// dtDateStart and dtDateEnd can each be null on their own.
        /// </summary>
        public Nullable<System.DateTime> dtDateStart { get; set; }
        public Nullable<System.DateTime> dtDateEnd { get; set; }
        public string sName { get; set; }
        public string sAction { get; set; }
        public string sComment { get; set; }
        public Nullable<int> lThresholdLevelTypeID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public int lThresholdRuleID { get; set; }
    }
}
