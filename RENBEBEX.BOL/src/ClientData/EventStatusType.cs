/*
 * Numbers event statuses in ranges by kind: imports 1 to 6, tasks 100 to 105, data 200, breaches
 * 301 to 305, visits 400 to 406 and actions 407 to 411, with 0 as not set.
 */
namespace RENBEBEX.BOL.ClientData {
    public enum EventStatusType {
        NotSet = 0,

        Import_Success = 1,
        Import_SuccessManual = 2,
        Import_Unknown = 3,
        Import_Pending = 4,
        Import_Partial = 5,
        Import_Failed = 6,

        Task_Problems = 100,
        Task_Run = 101,
        Task_Completed = 102,
        Task_Overdue = 103,
        Task_InProgress = 104,
        Task_Future = 105,

        Data = 200,

        /// <summary>
        /// Each breach code is one above the hundreds in its name, so Breach_0 is 301 and
        /// Breach_400 is 305.
        /// </summary>
        Breach_0 = 301,
        Breach_100 = 302,
        Breach_200 = 303,
        Breach_300 = 304,
        Breach_400 = 305,

        Visit_Future = 400,
        Visit_Cancelled = 401,
        Visit_Closed = 402,
        Visit_Completed = 403,
        Visit_Overdue = 404,
        Visit_Partial = 405,
        Visit_Scheduled = 406,

        /// <summary>
        /// Action codes carry on in the 400 range straight after the visit codes instead of
        /// starting a range of their own.
        /// </summary>
        Action_Closed = 407,
        Action_Open = 408,
        Action_InProgress = 409,
        Action_OverDue = 410,
        Action_Next24Hours = 411,
    }
}
