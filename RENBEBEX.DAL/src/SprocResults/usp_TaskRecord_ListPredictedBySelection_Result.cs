namespace RENBEBEX.DAL.SprocResults;

/// <summary>
/// Holds one task record with its run time, name, comment and assigned user. dtDueDate,
/// lAssignedContactID and yTaskRecordStatusID are nullable, while bTaskCompleted and bIsRecurring
/// are plain bools that read false when unset.
/// </summary>
public class usp_TaskRecord_ListPredictedBySelection_Result
{
    public int lTaskRecordID { get; set; }
    public DateTime dtTaskRun { get; set; }
    public string sTaskName { get; set; }
    public int lScheduledTaskID { get; set; }
    public string sComment { get; set; }
    public Nullable<int> lAssignedContactID { get; set; }
    public bool bTaskCompleted { get; set; }
    public Nullable<System.DateTime> dtDueDate { get; set; }
    public string sAssignedUser { get; set; }
    public string sStatus { get; set; }
    public Nullable<byte> yTaskRecordStatusID { get; set; }
    public bool bIsRecurring { get; set; }
}
