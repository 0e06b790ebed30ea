/*
 * Plain values; lVariableID is the only non-nullable number, so the unit, multiplier, limits and
 * decimal places may each be null.
 */
using System;

namespace RENBEBEX.DAL.Results.Variables
{
    public class usp_Lists_Variables_Result
    {
        public int lVariableID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public Nullable<int> lUnitID { get; set; }
        public Nullable<double> dLessThanMultiplier { get; set; }
        public Nullable<double> dPhysicalMin { get; set; }
        public Nullable<double> dPhysicalMax { get; set; }
        public Nullable<int> lDecimalPlaces { get; set; }
        public string sUnit { get; set; }
        /// <summary>
        /// sLongNameWithoutUnit and sShortNameWithoutUnit are separate strings; nothing here
        /// derives them from sLongName, sShortName or sUnit.
        /// </summary>
        public string sLongNameWithoutUnit { get; set; }
        public string sShortNameWithoutUnit { get; set; }
    }
}
