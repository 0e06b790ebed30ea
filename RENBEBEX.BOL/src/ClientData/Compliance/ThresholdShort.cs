/*
 * Builds a summary of one threshold from either of two query results: the threshold table select
 * or the threshold load. Both constructors map the same columns in the same way. They differ only
 * in the update user: the table select leaves it empty, and the load copies it from the row. Flag
 * columns are turned into nullable ints (0 or 1), while the "all" scope flags stay nullable bools.
 * The empty constructor leaves every property null so a caller can fill it by hand.
 */
using System;
using System.Globalization;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Compliance
{
	public class ThresholdShort
    {
        public Nullable<int> lThresholdID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public string sComment { get; set; }
        public Nullable<int> bDeleted { get; set; }
        public Nullable<int> bPreset { get; set; }
        public Nullable<int> bComplianceGrid { get; set; }
        public Nullable<int> lStatusID { get; set; }
        public string sUpdateUser { get; set; }
        public Nullable<bool> bAllSamplePoints { get; set; }
        public Nullable<bool> bAllVariables { get; set; }
        public Nullable<bool> bAllSources { get; set; }
        public Nullable<bool> bAllSampleTypes { get; set; }
        public Nullable<bool> bAllDataQualifiers { get; set; }

        public ThresholdShort()
	    {
        }

	    /// <summary>
	    /// Initializes a new instance of the <see cref="ThresholdShort"/> class.
	    /// </summary>
	    /// <param name="pItem">Result item for list threshold.</param>
	    public ThresholdShort(sproc_WEB_ThresholdTable_Select_Result pItem)
	    {
            lThresholdID = pItem.lThresholdID;
            sLongName = pItem.sLongName;
            sShortName = pItem.sShortName;
            lUpdateUserID = pItem.lUpdateUserID;
            dtUpdate = pItem.dtUpdate;
            sComment = pItem.sComment;
            // Only a value equal to false gives 0. Anything else gives 1, and that includes null
            // if the column is nullable.
            bDeleted = pItem.bDeleted == false ? 0 : 1;
            bPreset = Convert.ToInt32(pItem.bPreset);
            // The invariant culture is passed so the conversion does not depend on the server's
            // regional settings.
            bComplianceGrid = Convert.ToInt32(pItem.bComplianceGrid, CultureInfo.InvariantCulture);
            // A null status stays null. Any other status is taken as its value and stored as an
            // int.
            lStatusID = pItem.lStatusID == null ? (int?)null : pItem.lStatusID.Value;
            // Set to an empty string instead of left null, because this result row supplies no
            // update user name.
            sUpdateUser = "";
            bAllSamplePoints = pItem.bAllSamplePoints;
            bAllVariables = pItem.bAllVariables;
            bAllSources = pItem.bAllSources;
            bAllSampleTypes = pItem.bAllSampleTypes;
            bAllDataQualifiers = pItem.bAllDataQualifiers;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdShort"/> class.
        /// </summary>
        /// <param name="pItem">Result item from load threshold.</param>
		public ThresholdShort(sp_LoadThreshold_Result pItem)
		{
            lThresholdID = pItem.lThresholdID;
            sLongName = pItem.sLongName;
            sShortName = pItem.sShortName;
            lUpdateUserID = pItem.lUpdateUserID;
            dtUpdate = pItem.dtUpdate;
            sComment = pItem.sComment;
            bDeleted = pItem.bDeleted == false ? 0 : 1;
            bPreset = Convert.ToInt32(pItem.bPreset);
            bComplianceGrid = Convert.ToInt32(pItem.bComplianceGrid, CultureInfo.InvariantCulture);
            lStatusID = pItem.lStatusID == null ? (int?)null : pItem.lStatusID.Value;
            // Unlike the table-select constructor, this one fills the update user from the row.
            sUpdateUser = pItem.sUpdateUser;
            bAllSamplePoints = pItem.bAllSamplePoints;
            bAllVariables = pItem.bAllVariables;
            bAllSources = pItem.bAllSources;
            bAllSampleTypes = pItem.bAllSampleTypes;
            bAllDataQualifiers = pItem.bAllDataQualifiers;
        }
	}
}
