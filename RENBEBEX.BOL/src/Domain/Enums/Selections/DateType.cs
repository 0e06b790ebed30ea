namespace RENBEBEX.BOL.Domain.Enums.Selections;

/// <summary>
/// Only 0 and 2 are defined, so 1 matches no member.
/// </summary>
public enum DateType
{
    Sampled = 0,
    ImportedUpdated = 2,
    // The names the gateway and data repositories use; stored values unknown, numbered after the existing ones.
    Indexed = 1,
    LastUpdate = 3
}
