/*
 * Plain values; lVariableID is the only non-nullable value type, so every other number here may be
 * null.
 */
using System;

namespace RENBEBEX.DAL.Results.Variables
{
    public class usp_Variable_ListSelected_Result
    {
        public int lVariableID { get; set; }
        public string sShortName { get; set; }
        public string sLongName { get; set; }
        public string sUnit { get; set; }
        /// <summary>
        /// lVariableOrder is long? while lOrder below is int?, so the two can differ in range as
        /// well as in value.
        /// </summary>
        public Nullable<long> lVariableOrder { get; set; }
        public Nullable<int> lOrder { get; set; }
        public Nullable<double> dPhysicalMin { get; set; }
        public Nullable<double> dPhysicalMax { get; set; }
        public string sComment { get; set; }
        public Nullable<int> lUnitID { get; set; }
    }
}
