/*
 * Plain settable values with no logic; VariableID is the only non-nullable value type, so it is
 * the one number that reads 0 instead of null when unset.
 */
using System;

namespace RENBEBEX.DAL.Results.Variables
{
    public class SelectionVariableBySamplePointAndDateResult
    {
        public int VariableID { get; set; }
        public string sVariableName { get; set; }
        public string Unit { get; set; }
        public string sDisplayVarWithUnit { get; set; }
        public Nullable<int> iVariableTypeID { get; set; }
        public Nullable<double> dPhysicalMin { get; set; }
        public Nullable<double> dPhysicalMax { get; set; }
        /// <summary>
        /// Each reading comes as a nullable double, a string and a nullable DateTime set
        /// separately, so nothing here makes the three agree.
        /// </summary>
        public Nullable<double> dLastReading { get; set; }
        public string sLastReading { get; set; }
        public Nullable<System.DateTime> dtLastReading { get; set; }
        public Nullable<double> dNextReading { get; set; }
        public string sNextReading { get; set; }
        public Nullable<System.DateTime> dtNextReading { get; set; }
        public Nullable<double> dMinExpected { get; set; }
        public Nullable<double> dMaxExpected { get; set; }
        public Nullable<int> lDecimalPlaces { get; set; }
        /// <summary>
        /// lVariableID is int? and separate from VariableID above; both exist and nothing links
        /// them.
        /// </summary>
        public Nullable<int> lSelectionID { get; set; }
        public Nullable<int> lVariableID { get; set; }
        public Nullable<int> lOrder { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public string sUnit { get; set; }
    }
}
