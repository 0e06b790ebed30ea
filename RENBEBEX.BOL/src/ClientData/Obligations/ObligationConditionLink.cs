/*
 * Writes one obligation condition link onto one of four DAL row types, with the SaveToDAL overload
 * chosen at compile time by the row's type. Each overload writes the IDs, sets bDeleted from
 * eStatus, stores the status as a byte and records the updating user. It then sets this object's
 * Type to match the row kind, so Type reflects the last overload called.
 */
using System;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Obligations;

public class ObligationConditionLink
{
	public ObligationConditionType Type { get; set; }

	public int lConditionID { get; set; }

	/// <summary>
	/// The target object's ID, written to the grid, scheduled-task, monitoring-schedule or
	/// action-plan column depending on the overload.
	/// </summary>
	public int lObjectID { get; set; }

	public eStatus eStatus { get; set; }

	/// <summary>
	/// Read only by the compliance-grid overload, where it becomes the threshold-rule ID.
	/// </summary>
	public int? lSubID { get; set; }

	public string sName { get; set; }

	public string sSubType { get; set; }

	public void SaveToDAL(long lMP5UserID, tblObligation_ConditionComplianceGrid pObligationCondition)
	{
		// Keys are written only while the row's lConditionID is still 0, so an existing
		// compliance-grid row keeps its condition, grid and threshold-rule IDs even when this
		// object's values differ.
		if (pObligationCondition.lConditionID == 0)
		{
			pObligationCondition.lConditionID = lConditionID;
			pObligationCondition.lComplianceGridID = lObjectID;
			pObligationCondition.lThresholdRuleID = lSubID;
		}
		// Recomputed on every save: true only when eStatus is Deleted, so restoring the status
		// clears the flag.
		pObligationCondition.bDeleted = eStatus == eStatus.Deleted;
		if (!eStatus.Equals(pObligationCondition.lStatusID))
		{
			pObligationCondition.lStatusID = (byte)eStatus;
		}
		if (pObligationCondition.lUpdateUserID != lMP5UserID)
		{
			pObligationCondition.lUpdateUserID = (int)lMP5UserID;
		}
		// Type changes on this object, not on the row, and records which kind of table the link
		// was last saved to.
		if (Type != ObligationConditionType.Threshold)
		{
			Type = ObligationConditionType.Threshold;
		}
	}

	/// <summary>
	/// Unlike the compliance-grid overload, this one overwrites the scheduled-task and condition
	/// IDs whenever they differ, so existing rows are re-pointed too.
	/// </summary>
	public void SaveToDAL(long lMP5UserID, tblObligation_ConditionScheduledTask pObligationCondition)
	{
		if (pObligationCondition.lScheduledTaskID != lObjectID)
		{
			pObligationCondition.lScheduledTaskID = lObjectID;
		}
		if (pObligationCondition.lConditionID != lConditionID)
		{
			pObligationCondition.lConditionID = lConditionID;
		}
		pObligationCondition.bDeleted = eStatus == eStatus.Deleted;
		// Compared and stored as the byte value of eStatus.
		if (pObligationCondition.lStatusID != (byte)eStatus)
		{
			pObligationCondition.lStatusID = (byte)eStatus;
		}
		if (pObligationCondition.lUpdateUserID != lMP5UserID)
		{
			pObligationCondition.lUpdateUserID = (int)lMP5UserID;
		}
		if (Type != ObligationConditionType.ScheduledTask)
		{
			Type = ObligationConditionType.ScheduledTask;
		}
	}

	/// <summary>
	/// Same steps as the scheduled-task overload, with lObjectID going to lMonitoringScheduleID.
	/// </summary>
	public void SaveToDAL(long lMP5UserID, tblObligation_ConditionMonitoringSchedule pObligationCondition)
	{
		if (pObligationCondition.lMonitoringScheduleID != lObjectID)
		{
			pObligationCondition.lMonitoringScheduleID = lObjectID;
		}
		if (pObligationCondition.lConditionID != lConditionID)
		{
			pObligationCondition.lConditionID = lConditionID;
		}
		pObligationCondition.bDeleted = eStatus == eStatus.Deleted;
		if (pObligationCondition.lStatusID != (byte)eStatus)
		{
			pObligationCondition.lStatusID = (byte)eStatus;
		}
		if (pObligationCondition.lUpdateUserID != lMP5UserID)
		{
			pObligationCondition.lUpdateUserID = (int)lMP5UserID;
		}
		if (Type != ObligationConditionType.MonitoringSchedule)
		{
			Type = ObligationConditionType.MonitoringSchedule;
		}
	}

	/// <summary>
	/// Same steps again, with lObjectID going to lActionPlanID.
	/// </summary>
	public void SaveToDAL(long lMP5UserID, tblObligation_ConditionActionPlan pObligationCondition)
	{
		if (pObligationCondition.lActionPlanID != lObjectID)
		{
			pObligationCondition.lActionPlanID = lObjectID;
		}
		if (pObligationCondition.lConditionID != lConditionID)
		{
			pObligationCondition.lConditionID = lConditionID;
		}
		pObligationCondition.bDeleted = eStatus == eStatus.Deleted;
		if (pObligationCondition.lStatusID != (byte)eStatus)
		{
			pObligationCondition.lStatusID = (byte)eStatus;
		}
		if (pObligationCondition.lUpdateUserID != lMP5UserID)
		{
			pObligationCondition.lUpdateUserID = (int)lMP5UserID;
		}
		if (Type != ObligationConditionType.ActionPlan)
		{
			Type = ObligationConditionType.ActionPlan;
		}
	}
}
