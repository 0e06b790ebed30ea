/*
 * Plain settable values with no logic. It has the variable fields of ThresholdVariableResult plus
 * sLongNameUnit, sShortNameUnit, sColour and sFieldInstruction. lVariableID, lUpdateUserID,
 * bDeleted and bPreset default to 0 or false; every other value type is nullable.
 */
using System;

namespace RENBEBEX.DAL.Results.Variables
{
    public class sp_ListVariable_Result
    {
        public int lVariableID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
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
        public Nullable<byte> lStatusID { get; set; }
        public string sUnit { get; set; }
        /// <summary>
        /// sLongNameUnit and sShortNameUnit are stored strings; nothing here derives them from
        /// sLongName, sShortName or sUnit, so they can disagree.
        /// </summary>
        public string sLongNameUnit { get; set; }
        public string sShortNameUnit { get; set; }
        public string sColour { get; set; }
        public string sFieldInstruction { get; set; }
    }
}
