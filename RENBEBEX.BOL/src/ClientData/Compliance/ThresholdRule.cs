using System;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Compliance
{
	/// <summary>
	/// Full editable form of one threshold rule. The loading constructor copies the stored columns,
	/// and the caller fills the derived string, split-time and display-name members.
	/// </summary>
	public class ThresholdRule
    {
        public Nullable<int> lThresholdRuleID { get; set; }
        public Nullable<int> lThresholdID { get; set; }
        public string sRuleName { get; set; }
        public Nullable<bool> bFilterTime { get; set; }
        public Nullable<System.DateTime> dtFilterStartTime { get; set; }
        /// <summary>
        /// Not set by the loading constructor, so it stays null until the caller fills it.
        /// </summary>
        public string dtFilterStartTimeString { get; set; }
        /// <summary>
        /// The split hour, minute and second parts are not derived from dtFilterStartTime here, so
        /// they can disagree with it unless the caller keeps them in step.
        /// </summary>
        public Nullable<int> dtFilterStartTimeHours { get; set; }
        public Nullable<int> dtFilterStartTimeMinutes { get; set; }
        public Nullable<int> dtFilterStartTimeSeconds { get; set; }
        public Nullable<System.DateTime> dtFilterEndTime { get; set; }
        /// <summary>
        /// Not set by the loading constructor, so it stays null until the caller fills it.
        /// </summary>
        public string  dtFilterEndTimeString{ get; set; }
        public Nullable<int> dtFilterEndTimeHours { get; set; }
        public Nullable<int> dtFilterEndTimeMinutes { get; set; }
        public Nullable<int> dtFilterEndTimeSeconds { get; set; }
        /// <summary>
        /// When this is set, yStartMonth and yEndMonth bound the months the rule applies to.
        /// </summary>
        public Nullable<bool> bFilterMonth { get; set; }
        public Nullable<byte> yStartMonth { get; set; }
        public Nullable<byte> yEndMonth { get; set; }
        /// <summary>
        /// Each weekday flag is nullable, so a day can be on, off or not stored at all.
        /// </summary>
        public Nullable<bool> bFilterMonday { get; set; }
        public Nullable<bool> bFilterTuesday { get; set; }
        public Nullable<bool> bFilterWednesday { get; set; }
        public Nullable<bool> bFilterThursday { get; set; }
        public Nullable<bool> bFilterFriday { get; set; }
        public Nullable<bool> bFilterSaturday { get; set; }
        public Nullable<bool> bFilterSunday { get; set; }
        public Nullable<int> lThresholdLevelTypeID { get; set; }
        public Nullable<bool> bAllVariables { get; set; }
        public Nullable<bool> bAllSamplePoints { get; set; }
        public Nullable<bool> bAllSources { get; set; }
        public Nullable<bool> bAllSampleTypes { get; set; }
        public Nullable<bool> bAllDataQualifiers { get; set; }
        /// <summary>
        /// The numeric filter members stay as raw bytes and IDs. Their meaning is decided by
        /// whoever reads the rule, not by this class.
        /// </summary>
        public Nullable<byte> yNumericFilter { get; set; }
        public Nullable<int> lNumericFilterObjectID { get; set; }
        public Nullable<byte> yNumericFilterType { get; set; }
        public Nullable<double> dFilterLow { get; set; }
        public Nullable<double> dFilterHigh { get; set; }
        public Nullable<int> yNumericFilterInterpolation { get; set; }
        public Nullable<byte> yNumericFilterLocationMapping { get; set; }
        public Nullable<int> lNumericFilterSamplePointID { get; set; }
        public Nullable<int> yComparisonInterpolation { get; set; }
        public Nullable<byte> yComparisonType { get; set; }
        public Nullable<int> lComparisonObjectID { get; set; }
        public Nullable<byte> yComparisonLocationMapping { get; set; }
        public Nullable<int> lComparisonSamplePointID { get; set; }
        public Nullable<System.DateTime> dtStartDate { get; set; }
        /// <summary>
        /// Not set by the loading constructor, so it stays null until the caller fills it.
        /// </summary>
        public string dtStartDateString { get; set; }

        /// <summary>
        /// DEPRECATED. Just use  dtStartDateString to retrieve the date string. This variable was used for backwards compatibility
        /// purposes with old threshold rule deleting of thresholds.
        /// </summary>
        public Nullable<int> dtStartDateDay { get; set; }

        /// <summary>
        /// DEPRECATED. Just use dtStartDateString to retrieve the date string. This variable was used for backwards compatibility
        /// purposes with old threshold rule deleting of thresholds.
        /// </summary>
        public Nullable<int> dtStartDateMonth { get; set; }

        /// <summary>
        /// DEPRECATED. Just use dtStartDateString to retrieve the date string. This variable was used for backwards compatibility
        /// purposes with old threshold rule deleting of thresholds.
        /// </summary>
        public Nullable<int> dtStartDateYear { get; set; }

        /// <summary>
        /// DEPRECATED. Just use dtStartDateString to retrieve the date string. This variable was used for backwards compatibility
        /// purposes with old threshold rule deleting of thresholds.
        /// </summary>
        public Nullable<int> dtStartDateHours { get; set; }

        /// <summary>
        /// DEPRECATED. Just use  dtStartDateString to retrieve the date string. This variable was used for backwards compatibility
        /// purposes with old threshold rule deleting of thresholds.
        /// </summary>
        public Nullable<int> dtStartDateMinutes { get; set; }

        /// <summary>
        /// DEPRECATED. Just use dtStartDateString to retrieve the date string. This variable was used for backwards compatibility
        /// purposes with old threshold rule deleting of thresholds.
        /// </summary>
        public Nullable<int> dtStartDateSeconds { get; set; }
        public Nullable<System.DateTime> dtEndDate { get; set; }
        /// <summary>
        /// Not set by the loading constructor, so it stays null until the caller fills it.
        /// </summary>
        public string dtEndDateString { get; set; }

        /// <summary>
        /// DEPRECATED. Just use dtEndDate to retrieve the date string. This variable was used for backwards compatibility
        /// purposes with old threshold rule deleting of thresholds.
        /// </summary>
        public Nullable<int> dtEndDateDay { get; set; }

        /// <summary>
        /// DEPRECATED. Just use dtEndDate to retrieve the date string. This variable was used for backwards compatibility
        /// purposes with old threshold rule deleting of thresholds.
        /// </summary>
        public Nullable<int> dtEndDateMonth { get; set; }

        /// <summary>
        /// DEPRECATED. Just use dtEndDate to retrieve the date string. This variable was used for backwards compatibility
        /// purposes with old threshold rule deleting of thresholds.
        /// </summary>
        public Nullable<int> dtEndDateYear { get; set; }

        /// <summary>
        /// DEPRECATED. Just use dtEndDate to retrieve the date string. This variable was used for backwards compatibility
        /// purposes with old threshold rule deleting of thresholds.
        /// </summary>
        public Nullable<int> dtEndDateHours { get; set; }

        /// <summary>
        /// DEPRECATED. Just use dtEndDate to retrieve the date string. This variable was used for backwards compatibility
        /// purposes with old threshold rule deleting of thresholds.
        /// </summary>
        public Nullable<int> dtEndDateMinutes { get; set; }

        /// <summary>
        /// DEPRECATED. Just use dtEndDate to retrieve the date string. This variable was used for backwards compatibility
        /// purposes with old threshold rule deleting of thresholds.
        /// </summary>
        public Nullable<int> dtEndDateSeconds { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<int> lConsecutiveBreaches { get; set; }
        public Nullable<int> lConsecutiveBreachWindow { get; set; }
        public Nullable<int> lSuccessorThresholdRuleID { get; set; }
        public Nullable<byte> yComparisonOperator { get; set; }
        /// <summary>
        /// These four display names are never loaded by the loading constructor. They start null
        /// and are filled by the caller for the general and filter tabs.
        /// </summary>
        public string variableNameInGeneralTab { get; set; }
        public string samplePointNameInGeneralTab { get; set; }
        public string variableNameInFilterTab { get; set; }
        public string samplePointNameInFilterTab { get; set; }
        public Nullable<byte> yConsecutiveBreachMode { get; set; }
        public Nullable<byte> yConsecutiveBreachPeriod { get; set; }
        public Nullable<int> lOrder { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdRule"/> class.
        /// </summary>
        /// <param name="pItem">Load threshold rule result item.</param>
        public ThresholdRule(usp_ThresholdRule_Load_Result pItem)
        {
            this.lThresholdRuleID = pItem.lThresholdRuleID;
            this.lThresholdID = pItem.lThresholdID;
            this.sRuleName = pItem.sRuleName;
            this.bFilterTime = pItem.bFilterTime;
            this.dtFilterStartTime = pItem.dtFilterStartTime;
            this.dtFilterEndTime = pItem.dtFilterEndTime;
            this.bFilterMonth = pItem.bFilterMonth;
            this.yStartMonth = pItem.yStartMonth;
            this.yEndMonth = pItem.yEndMonth;
            this.bFilterMonday = pItem.bFilterMonday;
            this.bFilterTuesday = pItem.bFilterTuesday;
            this.bFilterWednesday = pItem.bFilterWednesday;
            this.bFilterThursday = pItem.bFilterThursday;
            this.bFilterFriday = pItem.bFilterFriday;
            this.bFilterSaturday = pItem.bFilterSaturday;
            this.bFilterSunday = pItem.bFilterSunday;
            this.lThresholdLevelTypeID = pItem.lThresholdLevelTypeID;
            this.bAllVariables = pItem.bAllVariables;
            this.bAllSamplePoints = pItem.bAllSamplePoints;
            this.bAllSources = pItem.bAllSources;
            this.bAllSampleTypes = pItem.bAllSampleTypes;
            this.bAllDataQualifiers = pItem.bAllDataQualifiers;
            this.yNumericFilter = pItem.yNumericFilter;
            this.lNumericFilterObjectID = pItem.lNumericFilterObjectID;
            this.yNumericFilterType = pItem.yNumericFilterType;
            this.dFilterLow = pItem.dFilterLow;
            this.dFilterHigh = pItem.dFilterHigh;
            this.yNumericFilterInterpolation = pItem.yNumericFilterInterpolation;
            this.yNumericFilterLocationMapping = pItem.yNumericFilterLocationMapping;
            this.lNumericFilterSamplePointID = pItem.lNumericFilterSamplePointID;
            this.yComparisonInterpolation = pItem.yComparisonInterpolation;
            this.yComparisonType = pItem.yComparisonType;
            this.lComparisonObjectID = pItem.lComparisonObjectID;
            this.yComparisonLocationMapping = pItem.yComparisonLocationMapping;
            this.lComparisonSamplePointID = pItem.lComparisonSamplePointID;
            // The deprecated day, month, year, hour, minute and second parts are not filled from
            // dtStartDate or dtEndDate here.
            this.dtStartDate = pItem.dtStartDate;
            this.dtEndDate = pItem.dtEndDate;
            this.lStatusID = pItem.lStatusID;
            this.dtUpdate = pItem.dtUpdate;
            this.lUpdateUserID = pItem.lUpdateUserID;
            this.lConsecutiveBreaches = pItem.lConsecutiveBreaches;
            this.lConsecutiveBreachWindow = pItem.lConsecutiveBreachWindow;
            this.lSuccessorThresholdRuleID = pItem.lSuccessorThresholdRuleID;
            this.yComparisonOperator = pItem.yComparisonOperator;
            this.yConsecutiveBreachMode = pItem.yConsecutiveBreachMode;
            this.yConsecutiveBreachPeriod = pItem.yConsecutiveBreachPeriod;
            this.lOrder = pItem.lOrder;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdRule"/> class.
        /// </summary>
        public ThresholdRule()
        {
        }
    }
}
