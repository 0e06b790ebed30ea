namespace RENBEBEX.BOL.Domain.Enums.Objects;

/// <summary>
/// Implicit values from zero; inserting an entry type would change the meaning of every later
/// stored log entry.
/// </summary>
public enum LogEntryType
{
    None,
    CreatedManually,
    CreatedAutomatic,
    Deleted,
    Archived,
    Restored,
    Approved,
    Changed,
    ColumnChanged,
    SubobjectLinkAdded,
    SubobjectLinkRemoved,
    CreatedEmail,
    Checked,
    /// <summary>
    /// Compliance and import entries follow object changes in the order of declaration, so new
    /// types must go after ProgramError.
    /// </summary>
    BreachDetected,
    PhysicalLimitViolation,
    ImportSuccess,
    ImportFailed,
    ImportProcessorAccept,
    ImportProcessorReject,
    ImportFileLocked,
    UnresolvedHeaders,
    UnresolvedObjects,
    ValidationErrorOrWarning,
    ProgramError,
    // The entry the web app (ScheduledTaskApiController) writes when a scheduled task is paused or resumed; stored value unknown, numbered after the existing ones.
    ActionClick
}
