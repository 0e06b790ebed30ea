/*
 * Plain settable values, no logic. lVariableID, lUpdateUserID, bDeleted and bPreset are
 * non-nullable and default to 0 or false; every other value type here is nullable, so null marks
 * an absent value.
 */
using System;

namespace RENBEBEX.DAL.Results.Thresholds
{
    public class ThresholdRuleVariableResult
    {
        public int lVariableID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public Nullable<DateTime> dtUpdate { get; set; }
        public Nullable<double> dLessThanMultiplier { get; set; }
        /// <summary>
        /// dPhysicalMin and dPhysicalMax are separate nullable doubles; nothing here requires the
        /// minimum to be below the maximum.
        /// </summary>
        public Nullable<double> dPhysicalMin { get; set; }
        public Nullable<double> dPhysicalMax { get; set; }
        public Nullable<int> lUnitID { get; set; }
        public Nullable<int> lDecimalPlaces { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<int> lOrder { get; set; }
        public bool bPreset { get; set; }
        public string sCASNumber { get; set; }
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
        public Nullable<bool> bKey { get; set; }
        public Nullable<int> iVariableTypeID { get; set; }
        /// <summary>
        /// Nullable byte: null or 0 to 255.
        /// </summary>
        public Nullable<byte> lStatusID { get; set; }
        public string sUnit { get; set; }
    }
}
