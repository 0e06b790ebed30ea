namespace RENBEBEX.BOL.Domain.Enums.Objects;

/// <summary>
/// Active is zero and so the default.
/// </summary>
public enum Status
{
    Active,
    Deleted,
    Archived,
    // Unapproved as in Infrastructure.StatusState (3), whose first three values match these; ScheduledTaskAuditManager reads it.
    Unapproved = 3
}
