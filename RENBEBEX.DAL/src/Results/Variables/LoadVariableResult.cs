/*
 * Plain settable values with no logic. It has the fields of ThresholdVariableResult plus
 * sUpdateUser, sColour and sFieldInstruction. lVariableID, lUpdateUserID, bDeleted and bPreset
 * default to 0 or false; every other value type is nullable.
 */
using System;

namespace RENBEBEX.DAL.Results.Variables
{
    public class LoadVariableResult
    {
        public int lVariableID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        /// <summary>
        /// lUpdateUserID is a plain int, 0 when unset; sUpdateUser further down is a separate
        /// string, and nothing here keeps the two in step.
        /// </summary>
        public int lUpdateUserID { get; set; }
        public Nullable<DateTime> dtUpdate { get; set; }
        public Nullable<double> dLessThanMultiplier { get; set; }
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
        public string sUpdateUser { get; set; }
        public string sUnit { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        /// <summary>
        /// sColour is a plain string; no format is checked here.
        /// </summary>
        public string sColour { get; set; }
        public string sFieldInstruction { get; set; }
    }
}
