namespace RENBEBEX.BOL.Domain.Enums.Importing;

/// <summary>
/// Values are stored; gaps between 22 and 30 are left unused.
/// </summary>
public enum ImportStatus
{
    Initial = 0,
    Unknown = 1,
    Failed = 2,
    FailedDuplicates = 3,
    FailedIncorrectStructure = 4,
    FailedUnresolved = 5,
    FailedInvalidRecords = 6,
    PartialFailureDuplicates = 7,
    PartialFailureInvalidRecords = 8,
    PartialFailureUnresolved = 9,
    Uncommitted = 10,
    /// <summary>
    /// The name starts in lower case; the value 11 is what is stored.
    /// </summary>
    uncommittedDuplicates = 11,
    UncommittedUnresolved = 12,
    UncommittedInvalidRecords = 13,
    Success = 14,
    SuccessAwaitingValidation = 15,
    Validated = 16,
    Invalidated = 17,
    Removed = 18,
    Pending = 19,
    PartialCommitted = 20,
    SuccessManual = 21,
    RejectedDueToFilter = 22,
    /// <summary>
    /// Values from 30 cover raw capture and pre-processing, apart from the earlier outcomes.
    /// </summary>
    RawFileCaptured = 30,
    PreProcessorSuccessful = 31,
    PreProcessorAborted = 32,
    PreProcessUnknownError = 33,
    PreProcessorNotRequired = 34,
    FailedToMigrateFile = 35,
    FailedUnsupportedImporterType = 36,
    FailedValueColumnMissing = 37,
    FailedToTransfer = 38,
    FailedToInitialiseTransfer = 39,

    /// <summary>
    /// Values from 40 to 45 cover steps in reading the file structure.
    /// </summary>
    FailedToConvertToTable = 40,
    FailedErrorUnknownAtHeaderSearch = 41,
    FailedToFindHeaderRow = 42,
    FailedToCombineHeaderRows = 43,
    FailedToApplyHeaderAliases = 44,
    FailedToMapColumnTypes = 45,

    /// <summary>
    /// Values are explicit, so append new statuses after 48.
    /// </summary>
    PartialFailureErrorUnknownDate = 46,
    FailedToCommit = 47,
    DuplicateOfPreviousFile = 48,

    // The names the service (RENBEBEX.MPService) marks a failed scheduled pre-processor run with.
    TIMEOUT = PreProcessorAborted,
    ERRORED = PreProcessUnknownError,

    // The outcomes the visit check-in (VisitCheckInManager) sets on its data entry batch; stored values unknown, numbered after the existing ones.
    Imported = 49,
    CompletedWithErrorsWaitingToBeImported = 50
}
