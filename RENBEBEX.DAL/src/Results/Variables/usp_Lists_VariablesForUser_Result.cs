/*
 * Plain values; lVariableID is the only non-nullable number, so lUnitID, dLessThanMultiplier,
 * dPhysicalMin, dPhysicalMax and lDecimalPlaces can each be null.
 */
using System;

namespace RENBEBEX.DAL.Results.Variables
{
    public class usp_Lists_VariablesForUser_Result
    {
        public int lVariableID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public Nullable<int> lUnitID { get; set; }
        public Nullable<double> dLessThanMultiplier { get; set; }
        /// <summary>
        /// No check here that dPhysicalMin is at most dPhysicalMax.
        /// </summary>
        public Nullable<double> dPhysicalMin { get; set; }
        public Nullable<double> dPhysicalMax { get; set; }
        public Nullable<int> lDecimalPlaces { get; set; }
        public string sUnit { get; set; }
    }
}
