/*
 * Holds one child row under a calculation root, with a value and its labels.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.Calculations
{
    using System;
    
    public partial class usp_CalcRoot_ListChildren_Result
    {
        /// <summary>
        /// lDataID is a long, unlike the int lCalcAggID, so data ids can exceed the int range.
        /// </summary>
        public long lDataID { get; set; }
        public System.DateTime dtDate { get; set; }
        public string sVariableLongNameUnit { get; set; }
        public string sSamplePoint { get; set; }
        public string sSource { get; set; }
        public string sSite { get; set; }
        public string sText { get; set; }
        /// <summary>
        /// dValue is nullable, and sText is a separate member, so a row can carry text without a
        /// number.
        /// </summary>
        public Nullable<double> dValue { get; set; }
        public string sTag { get; set; }
        public byte yCalcType { get; set; }
        public int lCalcAggID { get; set; }
        public string sCalcName { get; set; }
    }
}
