namespace RENBEBEX.BOL.Domain.Enums.Objects;

/// <summary>
/// None is zero; the members match EQuoteStatus by name and number.
/// </summary>
public enum ObjectImportStatus
{
    None,
    Uploaded,
    Applied,
    PartiallyApplied,
    Abandoned,
    // The outcomes ObjectImportManager reports; stored values unknown, numbered after the existing ones.
    DryRunCompleted,
    CompleteWithErrors,
    Complete
}
