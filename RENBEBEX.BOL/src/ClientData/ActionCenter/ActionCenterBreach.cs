/*
 * Turns breach rows from three different result types into one ActionCenterBreach shape for the
 * action centre. Each constructor copies only the fields its source has, and every other member
 * keeps its default value. For example, the last-24-month constructor leaves lDataID, lVariableID
 * and lThresholdRuleID at 0. Two of the constructors also build the display string sDate from
 * dtDate; the breach-list constructor leaves sDate null. No constructor sets lLowestStatusID,
 * sStatus, sImportance or actionPlans, so they stay null after construction.
 */
using RENBEBEX.BOL.Domain.Enums.ActionCentre;
using RENBEBEX.DAL.Results.ActionCentre;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace RENBEBEX.BOL.ClientData.ActionCenter
{
    public class ActionCenterBreach
    {
        public long lDataID { get; set; }
        public DateTime dtDate { get; set; }
        public string sDate { get; set; }
        public string sText { get; set; }
        public double dValue { get; set; }
        public int lVariableID { get; set; }
        public int lSamplePointID { get; set; }
        public int lThresholdRuleID { get; set; }
        public int? lUserID { get; set; }
        public string sSiteLongName { get; set; }
        public string sSamplePointLongName { get; set; }
        public string sVariableLongName { get; set; }
        public string sUnit { get; set; }
        public string sRuleName { get; set; }
        public int? lImportance { get; set; }
        public ActionPlanTaskStatus? lLowestStatusID { get; set; }
        public string sStatus { get; set; }
        public string sImportance { get; set; }
        public double? dUpperLimit { get; set; }
        public double? dLowerLimit { get; set; }

        /// <summary>
        /// Leaves every member at its default value.
        /// </summary>
        public ActionCenterBreach()
        {
        }

        /// <summary>
        /// Maps a breach-list row. A null id, value or date becomes 0, or the default DateTime of
        /// 0001-01-01. lUserID, lImportance and the two limits stay nullable. sDate and lSiteID are
        /// not set here.
        /// </summary>
        public ActionCenterBreach(usp_ActionCentre_BreachList_Result pActionCenterBreachResult)
        {
            this.lDataID = pActionCenterBreachResult.lDataID.GetValueOrDefault();
            this.dtDate = pActionCenterBreachResult.dtDate.GetValueOrDefault();
            this.sText = pActionCenterBreachResult.sText;
            this.dValue = pActionCenterBreachResult.dValue.GetValueOrDefault();
            this.lVariableID = pActionCenterBreachResult.lVariableID.GetValueOrDefault();
            this.lSamplePointID = pActionCenterBreachResult.lSamplePointID.GetValueOrDefault();
            this.lThresholdRuleID = pActionCenterBreachResult.lThresholdRuleID.GetValueOrDefault();
            this.lUserID = pActionCenterBreachResult.lUserID;
            this.sSiteLongName = pActionCenterBreachResult.sSiteLongName;
            this.sSamplePointLongName = pActionCenterBreachResult.sSamplePointLongName;
            this.sVariableLongName = pActionCenterBreachResult.sVariableLongName;
            this.sUnit = pActionCenterBreachResult.sUnit;
            this.sSource = pActionCenterBreachResult.sSource;
            this.sRuleName = pActionCenterBreachResult.sRuleName;
            this.lImportance = pActionCenterBreachResult.lImportance;
            this.dUpperLimit = pActionCenterBreachResult.dUpperLimit;
            this.dLowerLimit = pActionCenterBreachResult.dLowerLimit;
        }

        public ActionCenterBreach(ThresholdBreachForActionPlanResult pActionCenterBreachResult)
        {
            this.lDataID = pActionCenterBreachResult.lDataID;
            this.dtDate = pActionCenterBreachResult.dtDate;
            // sDate is the culture-dependent short date, a space, then hour and minute each padded
            // to two digits. The padding puts "00" in front and keeps the last two characters. For
            // 9:05, the hour "009" becomes "09" and the minute "005" becomes "05", giving "...
            // 09:05". Hour runs 0–23, so the time is always 24-hour.
            this.sDate = this.dtDate.ToShortDateString() + " " + ("00" + this.dtDate.Hour.ToString(CultureInfo.InvariantCulture)).Substring(("00" + this.dtDate.Hour.ToString(CultureInfo.InvariantCulture)).Length - 2, 2) + ":" + ("00" + this.dtDate.Minute.ToString(CultureInfo.InvariantCulture)).Substring(("00" + this.dtDate.Minute.ToString(CultureInfo.InvariantCulture)).Length - 2, 2);
            this.sText = pActionCenterBreachResult.sText;
            this.dValue = pActionCenterBreachResult.dValue.GetValueOrDefault();
            this.lVariableID = pActionCenterBreachResult.lVariableID;
            this.lSiteID = pActionCenterBreachResult.lSiteID;
            this.lSamplePointID = pActionCenterBreachResult.lSamplePointID;
            this.lThresholdRuleID = pActionCenterBreachResult.lThresholdRuleID;
            this.sSiteLongName = pActionCenterBreachResult.sSiteLongName;
            this.sSamplePointLongName = pActionCenterBreachResult.sSamplePointLongName;
            this.sVariableLongName = pActionCenterBreachResult.sVariableLongName;
            this.sUnit = pActionCenterBreachResult.sUnit;
            this.sRuleName = pActionCenterBreachResult.sRuleName;
            this.lImportance = pActionCenterBreachResult.lImportance;
            this.dUpperLimit = pActionCenterBreachResult.dUpperLimit;
            this.dLowerLimit = pActionCenterBreachResult.dLowerLimit;
            this.sPermitNumber = pActionCenterBreachResult.sPermitNumber;
            // In this constructor sSource is read from sSourceName.
            this.sSource = pActionCenterBreachResult.sSourceName;
        }

        /// <summary>
        /// Maps a last-24-month row and copies only site, sample point, variable name, date, value,
        /// text, source and limits. Ids stay 0, and the rule name, unit, user and importance stay
        /// null.
        /// </summary>
        public ActionCenterBreach(usp_ActionCentre_BreachesForActionPlanSitesLast24Month_Result p)
        {
            this.sSiteLongName = p.sSiteLongName;
            this.sSamplePointLongName = p.sSamplePointLongName;
            // sVariableLongName is read from sVariableLongNameUnit, and sUnit is left null.
            this.sVariableLongName = p.sVariableLongNameUnit;
            this.dtDate = p.dtDate;
            // Uses the same two-digit hour:minute formatting as the threshold-breach constructor.
            this.sDate = this.dtDate.ToShortDateString() + " " + ("00" + this.dtDate.Hour.ToString(CultureInfo.InvariantCulture)).Substring(("00" + this.dtDate.Hour.ToString(CultureInfo.InvariantCulture)).Length - 2, 2) + ":" + ("00" + this.dtDate.Minute.ToString(CultureInfo.InvariantCulture)).Substring(("00" + this.dtDate.Minute.ToString(CultureInfo.InvariantCulture)).Length - 2, 2);
            this.dValue = p.dValue.GetValueOrDefault();
            this.sText = p.sText;
            this.sSource = p.sSourceName;
            this.dUpperLimit = p.dUpperLimit;
            this.dLowerLimit = p.dLowerLimit;
        }

        public string sPermitNumber { get; set; }
        public int? lSiteID { get; set; }
        public string sSource { get; set; }

        /// <summary>
        /// No constructor here assigns this list, so it is null until set.
        /// </summary>
        public List<ActionPlan> actionPlans { get; set; }
    }

}
