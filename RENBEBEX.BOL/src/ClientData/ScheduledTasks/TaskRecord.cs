/*
 * Represents one run of a scheduled task, built from a task record load result or filled in by
 * hand after the empty constructor. Each date is kept twice: as a nullable DateTime and as text
 * made from it at construction. HyperlinkIds and HasAssociatedObligationConditions are not set by
 * the load constructor, so they stay null and false until other code sets them.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.TaskRecord;
using RENBEBEX.DAL;
namespace RENBEBEX.BOL.ClientData.ScheduledTasks;
public class TaskRecord
{
    public string TaskName { get; set; }
    public int? lTaskRecordID { get; set; }
    public int? lScheduledTaskID { get; set; }
    public DateTime? dtTaskRun { get; set; }
    /// <summary>
    /// This text is set once by the constructor, so changing dtTaskRun later does not update it;
    /// the other st date strings behave the same way.
    /// </summary>
    public string stTaskRun { get; set; }
    public int? AssignedContctID { get; set; }
    public bool? bTaskCompleted { get; set; }
    public DateTime? dtDueDate { get; set; }
    public string stDueDate { get; set; }
    public DateTime? dtCompleted { get; set; }
    public string stCompleted { get; set; }
    public string sComment { get; set; }
    public int? lUpdateUserID { get; set; }
    public DateTime? dtUpdate { get; set; }
    public string stUpdate { get; set; }
    public string sAssignedUser { get; set; }
    public string StatusDetail { get; set; }
    public TaskRecordStatus TaskRecordStatus { get; set; }
    public IEnumerable<int> HyperlinkIds { get; set; }
    public bool HasAssociatedObligationConditions { get; set; }

    public TaskRecord()
    {
    }

    //usp_TaskRecord_Load_Result
    public TaskRecord(usp_TaskRecord_Load_Result pItem)
    {
        TaskName = pItem.sTaskName;
        lTaskRecordID = pItem.lTaskRecordID;
        lScheduledTaskID = pItem.lScheduledTaskID;
        dtTaskRun = pItem.dtTaskRun;
        // ToString on a null DateTime? returns an empty string, so a missing run date becomes
        // empty text rather than null. A present date is formatted with the current culture.
        stTaskRun = dtTaskRun.ToString();
        AssignedContctID = pItem.lAssignedContactID;
        bTaskCompleted = pItem.bTaskCompleted;
        dtDueDate = pItem.dtDueDate;
        stDueDate = dtDueDate.ToString();
        dtCompleted = pItem.dtCompleted;
        stCompleted = dtCompleted.ToString();
        sComment = pItem.sComment;
        lUpdateUserID = pItem.lUpdateUserID;
        dtUpdate = pItem.dtUpdate;
        stUpdate = dtUpdate.ToString();
        sAssignedUser = pItem.sAssignedUser;
        // This is a plain cast. The number is not checked against the enum, so an unknown status
        // number passes through as an undefined TaskRecordStatus value.
        TaskRecordStatus = (TaskRecordStatus)pItem.yTaskRecordStatusID;
        StatusDetail = pItem.sStatusDetail;
    }
}
