/*
 * Holds one calculation root row. It has the same members as usp_CalcRoot_ListChildren_Result,
 * plus sBatch, and uses CalculationName in place of sCalcName.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.Calculations
{
    using System;
    
    public partial class usp_CalcRoot_ListRoots_Result
    {
        /// <summary>
        /// lDataID is a long, and yCalcType is a non-nullable byte that reads as 0 when unset.
        /// </summary>
        public long lDataID { get; set; }
        public System.DateTime dtDate { get; set; }
        public string sVariableLongNameUnit { get; set; }
        public string sSamplePoint { get; set; }
        public string sSource { get; set; }
        public string sSite { get; set; }
        public string sBatch { get; set; }
        public string sText { get; set; }
        public Nullable<double> dValue { get; set; }
        public string sTag { get; set; }
        public byte yCalcType { get; set; }
        public int lCalcAggID { get; set; }
        public string CalculationName { get; set; }
    }
}
