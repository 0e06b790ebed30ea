/*
 * Represents one history entry for a threshold, built from a row of the threshold history load
 * procedure: the names, comment, status and scope flags the threshold had, who updated it and
 * when, and when the history record was created.
 */
using System;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Compliance
{
    public class ThresholdHistory
    {
        public Nullable<int> lThresholdHistoryID { get; set; }
        public Nullable<int> lThresholdID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<DateTime> dtUpdate { get; set; }
        public string sComment { get; set; }
        /// <summary>
        /// Typed as a nullable int, not a bool like the other flags, so callers test it
        /// numerically.
        /// </summary>
        public Nullable<int> bDeleted { get; set; }
        public Nullable<bool> bPreset { get; set; }
        public Nullable<bool> bComplianceGrid { get; set; }
        public Nullable<int> lStatusID { get; set; }
        /// <summary>
        /// The bAll flags are independent of each other and each may be null.
        /// </summary>
        public Nullable<bool> bAllVariables { get; set; }
        public Nullable<bool> bAllSamplePoints { get; set; }
        public Nullable<bool> bAllSources { get; set; }
        public Nullable<bool> bAllSampleTypes { get; set; }
        public Nullable<bool> bAllDataQualifiers { get; set; }
        public Nullable<DateTime> dtHistoryCreated { get; set; }
        public string sUpdateUser { get; set; }

        /// <summary>
        /// Copies all eighteen properties straight from the row; there is no parameterless
        /// constructor, so an instance always starts from a result row.
        /// </summary>
        public ThresholdHistory(sp_LoadThresholdHistory_Result pItem)
        {
            lThresholdHistoryID = pItem.lThresholdHistoryID;
            lThresholdID = pItem.lThresholdID;
            sLongName = pItem.sLongName;
            sShortName = pItem.sShortName;
            lUpdateUserID = pItem.lUpdateUserID;
            dtUpdate = pItem.dtUpdate;
            sComment = pItem.sComment;
            bDeleted = pItem.bDeleted;
            bPreset = pItem.bPreset;
            bComplianceGrid = pItem.bComplianceGrid;
            lStatusID = pItem.lStatusID;
            bAllVariables = pItem.bAllVariables;
            bAllSamplePoints = pItem.bAllSamplePoints;
            bAllSources = pItem.bAllSources;
            bAllSampleTypes = pItem.bAllSampleTypes;
            bAllDataQualifiers = pItem.bAllDataQualifiers;
            dtHistoryCreated = pItem.dtHistoryCreated;
            sUpdateUser = pItem.sUpdateUser;
        }        
    }
}
