/*
 * Numbers the kinds of entry an object log can record. These run from manual, automatic and email
 * creation through deletion, archiving, restoring, approval and column changes to breach, import
 * and program error events. The values run from 1 to 23 with no gaps.
 */
namespace RENBEBEX.BOL.Domain.Enums.ObjectLogs
{
    public enum LogEntryType
    {
        /// <summary>
        /// 0 is also the value an uninitialised field of this enum holds.
        /// </summary>
        None = 0,
        CreatedManually = 1,
        CreatedAutomatic = 2,
        Deleted = 3,
        Archived = 4,
        Restored = 5,
        Approved = 6,
        Changed = 7,
        ColumnChanged = 8,
        SubobjectLinkAdded = 9,
        SubobjectLinkRemoved = 10,
        CreatedEmail = 11,
        Checked = 12,
        BreachDetected = 13,
        PhysicalLimitViolation = 14,
        ImportSuccess = 15,
        ImportFailed = 16,
        ImportProcessorAccept = 17,
        ImportProcessorReject = 18,
        ImportFileLocked = 19,
        UnresolvedHeaders = 20,
        UnresolvedObjects = 21,
        ValidationErrorOrWarning = 22,
        ProgramError = 23
    }
}
