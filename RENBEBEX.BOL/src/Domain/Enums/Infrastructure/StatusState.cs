namespace RENBEBEX.BOL.Domain.Enums.Infrastructure;

/// <summary>
/// Active is zero and the default; the first three values match Objects.Status.
/// </summary>
public enum StatusState
{
    Active,
    Deleted,
    Archived,
    Unapproved,
    // The names the gateway and data repositories use; stored values unknown, numbered after the existing ones.
    NA,
    // The state the web app's sample point group name check (SamplePointGroupApiController) reports as deleted; stored value unknown, numbered after the existing ones.
    Hidden
}
