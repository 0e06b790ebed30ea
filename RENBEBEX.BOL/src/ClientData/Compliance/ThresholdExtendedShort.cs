/*
 * Holds one threshold limit row from the procedure that gives limits depending on a time interval:
 * the threshold instance and level, the sample point and variable it applies to, its lower and
 * upper limits, and the start and end dates bounding it.
 */
using RENBEBEX.DAL;
using System;

namespace RENBEBEX.BOL.ClientData.Compliance
{
    public class ThresholdExtendedShort
    {
        public Nullable<int> lThresholdInstanceID { get; set; }
        public Nullable<int> lThresholdLevelID { get; set; }
        public Nullable<int> lSamplePointID { get; set; }
        public Nullable<int> lVariableID { get; set; }
        public Nullable<double> dLowerLimit { get; set; }
        public Nullable<double> dUpperLimit { get; set; }
        /// <summary>
        /// Either date can be null, as can either limit.
        /// </summary>
        public Nullable<DateTime> dtDateStart { get; set; }
        public Nullable<DateTime> dtDateEnd { get; set; }
        public string sComplianceLevelName { get; set; }
        public Nullable<int> lThresholdLevelTypeID { get; set; }
        public Nullable<int> lComplianceThresholdID { get; set; }
        public string sComplianceGridName { get; set; }
        public string sThresholdLevelType { get; set; }


        /// <summary>
        /// This is the only constructor, so an instance always starts from a result row; every
        /// field is copied unchanged, nulls included.
        /// </summary>
        public ThresholdExtendedShort(sproc_WEB_Threshold_GiveMeLimitsDependingOnTimeInterval_Result pItem)
        {
            lThresholdInstanceID = pItem.lThresholdInstanceID;
            lThresholdLevelID = pItem.lThresholdLevelID;
            lSamplePointID = pItem.lSamplePointID;
            lVariableID = pItem.lVariableID;
            dLowerLimit = pItem.dLowerLimit;
            dUpperLimit = pItem.dUpperLimit;
            dtDateStart = pItem.dtDateStart;
            dtDateEnd = pItem.dtDateEnd;
            sComplianceLevelName = pItem.sComplianceLevelName;
            lThresholdLevelTypeID = pItem.lThresholdLevelTypeID;
            lComplianceThresholdID = pItem.lComplianceThresholdID;
            sComplianceGridName = pItem.sComplianceGridName;
            sThresholdLevelType = pItem.sThresholdLevelType;
        }
    }
}
