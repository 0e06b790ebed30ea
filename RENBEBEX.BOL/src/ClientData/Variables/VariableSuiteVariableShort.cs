/*
 * Maps an sp_ListVariable_Result row onto a flat object for a variable within a suite; the only
 * constructor copies ids, names, limits, unit, decimal places, flags and user-defined fields one
 * by one, and anything it does not copy keeps its default.
 */
using RENBEBEX.DAL.Results.Variables;
using System;

namespace RENBEBEX.BOL.ClientData.Variables
{
    // DTO object for displaying a variable in a suite 
    public class VariableSuiteVariableShort
    {
        public int? lVariableID { get; set; }
        public string sName { get; set; }

        public string sLongName { get; set; }

        public string sShortName { get; set; }

        public int? lUpdateUserID { get; set; }

        public string sUpdateUser { get; set; }

        public DateTime? dtUpdate { get; set; }

        /// <summary>
        /// stUpdate is a separate string from dtUpdate, and only dtUpdate is filled from the row.
        /// </summary>
        public string stUpdate { get; set; }

        // because it may be confusing what the sLongName is going to be in different situations - this gives the long name and unit
        public string sLongNameUnit { get; set; }

        public double? dLessThanMultiplier { get; set; }

        public double? dPhysicalMin { get; set; }

        public double? dPhysicalMax { get; set; }

        public int? lUnitID { get; set; }

        public int? lDecimalPlaces { get; set; }

        public string sComment { get; set; }

        /// <summary>
        /// bDeleted is a plain bool, while bPreset and bKey are nullable.
        /// </summary>
        public bool bDeleted { get; set; }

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

        public DateTime? Date_Deleted { get; set; }

        public string sDate_Deleted { get; set; }
        public string sKey { get; set; }

        /// <summary>
        /// Leaves sName, sUpdateUser, stUpdate, Date_Deleted, sDate_Deleted and sKey at null; a new
        /// column on the row type reaches this object only if a matching assignment is added here.
        /// </summary>
        public VariableSuiteVariableShort(sp_ListVariable_Result pItem)
        {
            this.lVariableID = pItem.lVariableID;
            this.sLongName = pItem.sLongName;
            this.sShortName = pItem.sShortName;
            this.lUpdateUserID = pItem.lUpdateUserID;

            this.dtUpdate = pItem.dtUpdate;

            this.dLessThanMultiplier = pItem.dLessThanMultiplier;
            this.dPhysicalMin = pItem.dPhysicalMin;
            this.dPhysicalMax = pItem.dPhysicalMax;
            this.lUnitID = pItem.lUnitID;
            this.lDecimalPlaces = pItem.lDecimalPlaces;
            this.sComment = pItem.sComment;

            // The row's bDeleted has to be a plain bool for this assignment to hold, because bool?
            // does not convert implicitly to bool.
            this.bDeleted = pItem.bDeleted;
            this.lOrder = pItem.lOrder;
            this.bPreset = pItem.bPreset;
            this.sCASNumber = pItem.sCASNumber;
            this.sUDF1 = pItem.sUDF1;
            this.sUDF2 = pItem.sUDF2;
            this.sUDF3 = pItem.sUDF3;
            this.sUDF4 = pItem.sUDF4;
            this.sUDF5 = pItem.sUDF5;

            this.bKey = pItem.bKey;
            this.iVariableTypeID = pItem.iVariableTypeID;
            this.lStatusID = pItem.lStatusID;

            this.sUnit = pItem.sUnit;
            // sLongNameUnit is taken straight from the row rather than built here from sLongName
            // and sUnit.
            this.sLongNameUnit = pItem.sLongNameUnit;
        }

    }
}
