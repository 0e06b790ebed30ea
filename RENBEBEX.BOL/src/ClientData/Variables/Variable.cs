/*
 * Represents one measured variable with names, unit, physical range, decimal places and
 * user-defined fields. It is built empty or from a row of one of three compliance-grid variable
 * queries. Each constructor copies the same columns the same way and derives sLongNameUnit by
 * appending the unit in parentheses when one is present. sVariableWithUnit, sDisplayVarWithUnit
 * and Colour are set by none of the constructors.
 */
using RENBEBEX.DAL;
using System;

namespace RENBEBEX.BOL.ClientData.Variables
{
    public class Variable
    {
        public int? lVariableID { get; set; }
        public string sVariableWithUnit { get; set; }
        public string sDisplayVarWithUnit { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int? lUpdateUserID { get; set; }
        public DateTime? dtUpdate { get; set; }
        public double? dLessThanMultiplier { get; set; }
        public double? dPhysicalMin { get; set; }
        public double? dPhysicalMax { get; set; }
        public int? lUnitID { get; set; }
        public int? lDecimalPlaces { get; set; }
        public string sComment { get; set; }
        public int? bDeleted { get; set; }
        public int? lOrder { get; set; }
        public bool? bPreset { get; set; }
        public string sCASNumber { get; set; }
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
        public bool? bKey { get; set; }
        public int? iVariableTypeID { get; set; }
        public int? lStatusID { get; set; }
        public string sUnit { get; set; }
        public string sLongNameUnit { get; set; }
        public string Colour { get; set; }

        /// <summary>
        /// Leaves every property null, for callers that fill the object themselves.
        /// </summary>
        public Variable()
        {

        }
        /// <summary>
        /// Builds the variable from a row of the by-threshold-selected query and copies each column
        /// to the property of the same name.
        /// </summary>
        public Variable(usp_ComplianceGrid_ListVariableByThresholdSelected_Result pItem)
        {
            lVariableID = pItem.lVariableID;
            sLongName = pItem.sLongName;
            sShortName = pItem.sShortName;
            lUpdateUserID = pItem.lUpdateUserID;
            dtUpdate = pItem.dtUpdate;
            dLessThanMultiplier = pItem.dLessThanMultiplier;
            dPhysicalMin = pItem.dPhysicalMin;
            dPhysicalMax = pItem.dPhysicalMax;
            lUnitID = pItem.lUnitID;
            lDecimalPlaces = pItem.lDecimalPlaces;
            sComment = pItem.sComment;
            // Only true gives 1, while null and false give 0, so bDeleted is never null after
            // this.
            bDeleted = pItem.bDeleted == true ? 1 : 0;
            lOrder = pItem.lOrder;
            bPreset = pItem.bPreset;
            sCASNumber = pItem.sCASNumber;
            sUDF1 = pItem.sUDF1;
            sUDF2 = pItem.sUDF2;
            sUDF3 = pItem.sUDF3;
            sUDF4 = pItem.sUDF4;
            sUDF5 = pItem.sUDF5;
            bKey = pItem.bKey;
            iVariableTypeID = pItem.iVariableTypeID;
            // A null status stays null; otherwise Convert.ToInt32 converts it and would throw
            // OverflowException for a value outside the int range.
            lStatusID = pItem.lStatusID == null ? (int?)null : Convert.ToInt32(pItem.lStatusID);
            sUnit = pItem.sUnit;
            // The unit is appended only when it is not null. A long name Turbidity with unit NTU
            // gives "Turbidity (NTU)", and with a null unit it gives just "Turbidity". A null long
            // name with a unit present gives only the parenthesised unit.
            sLongNameUnit = pItem.sUnit != null ? pItem.sLongName + " (" + pItem.sUnit + ")" : pItem.sLongName;
        }

        /// <summary>
        /// Same copying, from a row of the by-threshold-rule-selected query.
        /// </summary>
        public Variable(usp_ComplianceGrid_ListVariableByThresholdRuleSelected_Result pItem)
        {
            lVariableID = pItem.lVariableID;
            sLongName = pItem.sLongName;
            sShortName = pItem.sShortName;
            lUpdateUserID = pItem.lUpdateUserID;
            dtUpdate = pItem.dtUpdate;
            dLessThanMultiplier = pItem.dLessThanMultiplier;
            dPhysicalMin = pItem.dPhysicalMin;
            dPhysicalMax = pItem.dPhysicalMax;
            lUnitID = pItem.lUnitID;
            lDecimalPlaces = pItem.lDecimalPlaces;
            sComment = pItem.sComment;
            // The deleted flag becomes 1 only for true, and 0 otherwise.
            bDeleted = pItem.bDeleted == true ? 1 : 0;
            lOrder = pItem.lOrder;
            bPreset = pItem.bPreset;
            sCASNumber = pItem.sCASNumber;
            sUDF1 = pItem.sUDF1;
            sUDF2 = pItem.sUDF2;
            sUDF3 = pItem.sUDF3;
            sUDF4 = pItem.sUDF4;
            sUDF5 = pItem.sUDF5;
            bKey = pItem.bKey;
            iVariableTypeID = pItem.iVariableTypeID;
            lStatusID = pItem.lStatusID == null ? (int?)null : Convert.ToInt32(pItem.lStatusID);
            sUnit = pItem.sUnit;
            // Same label rule: the unit is appended in parentheses only when it is not null.
            sLongNameUnit = pItem.sUnit != null ? pItem.sLongName + " (" + pItem.sUnit + ")" : pItem.sLongName;
        }

        /// <summary>
        /// Same copying, from a row of the by-threshold-unselected query.
        /// </summary>
        public Variable(usp_ComplianceGrid_ListVariableByThresholdUnselected_Result pItem)
        {
            lVariableID = pItem.lVariableID;
            sLongName = pItem.sLongName;
            sShortName = pItem.sShortName;
            lUpdateUserID = pItem.lUpdateUserID;
            dtUpdate = pItem.dtUpdate;
            dLessThanMultiplier = pItem.dLessThanMultiplier;
            dPhysicalMin = pItem.dPhysicalMin;
            dPhysicalMax = pItem.dPhysicalMax;
            lUnitID = pItem.lUnitID;
            lDecimalPlaces = pItem.lDecimalPlaces;
            sComment = pItem.sComment;
            // Collapses to 1 or 0 as above.
            bDeleted = pItem.bDeleted == true ? 1 : 0;
            lOrder = pItem.lOrder;
            bPreset = pItem.bPreset;
            sCASNumber = pItem.sCASNumber;
            sUDF1 = pItem.sUDF1;
            sUDF2 = pItem.sUDF2;
            sUDF3 = pItem.sUDF3;
            sUDF4 = pItem.sUDF4;
            sUDF5 = pItem.sUDF5;
            bKey = pItem.bKey;
            iVariableTypeID = pItem.iVariableTypeID;
            // The status is converted as above, and null is kept as null.
            lStatusID = pItem.lStatusID == null ? (int?)null : Convert.ToInt32(pItem.lStatusID);
            sUnit = pItem.sUnit;
            // The label is built the same way from this row's long name and unit.
            sLongNameUnit = pItem.sUnit != null ? pItem.sLongName + " (" + pItem.sUnit + ")" : pItem.sLongName;
        }
    }

}
