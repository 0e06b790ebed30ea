namespace RENBEBEX.BOL.Enums
{
    /// <summary>
    /// Status when returned when creating of an Action Plan 
    /// </summary>
    public enum CreateActionPlanReturnStatus
    {
        /// <summary>
        /// Existing entry found
        /// </summary>
        ExistingEntryFound = 0,
        /// <summary>
        /// Duplicated Value
        /// </summary>
        DuplicatedValue = 1,

        /// <summary>
        /// Success is 2, not 0, so a zero or default value reads as an existing entry found, not as
        /// success.
        /// </summary>
        Success = 2
    }
}
