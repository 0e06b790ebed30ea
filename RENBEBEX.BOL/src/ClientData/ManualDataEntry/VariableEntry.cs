/*
 * One variable row for manual data entry: name, unit, type, physical and expected ranges, decimal
 * places and order, and the last and next readings in both numeric and string form with their
 * dates.
 */
using System;

namespace RENBEBEX.BOL.ClientData.ManualDataEntry
{
    public class VariableEntry
    {
        public Int32 VariableID { get; set; }
        public string sVariableName { get; set; }
        public string Unit { get; set; }
        public string sDisplayVarWithUnit { get; set; }
        public Int32? iVariableTypeID { get; set; }
        public double? dPhysicalMin { get; set; }
        public double? dPhysicalMax { get; set; }
        /// <summary>
        /// The numeric and string forms are separate properties; nothing here keeps dLastReading
        /// and sLastReading, or the next-reading pair, in step.
        /// </summary>
        public double? dLastReading { get; set; }
        public string sLastReading { get; set; }
        public DateTime? dtLastReading { get; set; }
        public double? dNextReading { get; set; }
        public string sNextReading { get; set; }
        public DateTime? dtNextReading { get; set; }
        public double? dMinExpected { get; set; }
        public double? dMaxExpected { get; set; }
        public int? lDecimalPlaces { get; set; }
        public int? lSelectionID { get; set; }
        /// <summary>
        /// Separate from VariableID, as sUnit is from Unit; neither pair is linked here.
        /// </summary>
        public int? lVariableID { get; set; }
        public int? lOrder { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public string sUnit { get; set; }
        public string mde_decimal { get; set; }
        public string mde_thousand { get; set; }

    }
}
