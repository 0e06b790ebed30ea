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
    Abandoned
}
