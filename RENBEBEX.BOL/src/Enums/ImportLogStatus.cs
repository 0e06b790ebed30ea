namespace RENBEBEX.BOL.Enums
{
    /// <summary>
    /// Enumerate the import log statuses
    /// </summary>
    public enum ImportLogStatus
    {
        /// <summary>
        /// 0 acts as a filter meaning "all" rather than a real status.
        /// </summary>
        ImportStatus_All = 0,

        ImportStatus_Success = 1,

        ImportStatus_Failed = 2,

        ImportStatus_PendingPartial = 3,

        ImportStatus_Unknown = 4,

        ImportStatus_Failed_No_Links = 5
    }
}
