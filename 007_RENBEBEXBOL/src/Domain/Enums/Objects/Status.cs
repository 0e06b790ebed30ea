namespace RENBEBEX.BOL.Domain.Enums.Objects;

/// <summary>
/// Active is zero and so the default.
/// </summary>
public enum Status
{
    Active,
    Deleted,
    Archived
}
