namespace RENBEBEX.BOL.Domain.Enums
{
    /// <summary>
    /// Status for the 'Calendar' in Action Centre
    /// </summary>
    public enum CalendarStatus
    {
        /// <summary>
        /// If the tasks date is due but not marked as done yet.
        /// </summary>
        Open = 1,
        /// <summary>
        /// If the tasls date is done and completed.
        /// </summary>
        Closed = 3,
        /// <summary>
        /// If the task's date is due, and it is not closed, but not marked as open yet either.
        /// </summary>
        Inprogress = 2
    }
}
