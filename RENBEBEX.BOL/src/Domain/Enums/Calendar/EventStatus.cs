/*
 * Calendar event statuses with explicit values, grouped in bands by source: imports 1–6, scheduled
 * tasks 100–105, data 200, compliance breaches 301–305, visits 400–406 and 420, internal actions
 * 407–411. The regions are only grouping; the numbers carry the meaning.
 */
namespace RENBEBEX.BOL.Domain.Enums.Calendar;

public enum EventStatus
{
    #region Default
    NotSet = 0,
    #endregion

    #region Import
    Import_Success = 1,
    Import_SuccessManual = 2,
    Import_Unknown = 3,
    Import_Pending = 4,
    Import_Partial = 5,
    Import_Failed = 6,
    #endregion

    #region Scheduled Task
    Task_Problems = 100,
    Task_Run = 101,
    Task_Completed = 102,
    Task_Overdue = 103,
    Task_InProgress = 104,
    Task_Future = 105,
    #endregion

    #region Data
    Data = 200,
    #endregion

    #region Compliance
    /// <summary>
    /// The suffix is not the value: Breach_n is 301 + n/100, so Breach_200 is 303.
    /// </summary>
    Breach_0 = 301,
    Breach_100 = 302,
    Breach_200 = 303,
    Breach_300 = 304,
    Breach_400 = 305,
    #endregion

    #region MSChecker
    Visit_Future = 400,
    Visit_Cancelled = 401,
    Visit_Closed = 402,
    Visit_Completed = 403,
    Visit_Overdue = 404,
    Visit_Partial = 405,
    Visit_Scheduled = 406,
    /// <summary>
    /// Visit_DueInProgress sits at 420, past the action band, so the visit statuses are not one
    /// contiguous range.
    /// </summary>
    Visit_DueInProgress = 420,
    #endregion

    #region InternalTasks
    Action_Closed = 407,
    Action_Open = 408,
    Action_InProgress = 409,
    Action_OverDue = 410,
    Action_Next24Hours = 411
    #endregion

}
