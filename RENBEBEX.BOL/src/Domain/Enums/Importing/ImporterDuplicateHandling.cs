namespace RENBEBEX.BOL.Domain.Enums.Importing;

/// <summary>
/// Unknown is zero, so a handler left unset reads as Unknown, not as any real choice.
/// </summary>
public enum ImporterDuplicateHandling
{
    Unknown = 0,
    OverwriteExisting = 1,
    DoNotOverwrite = 2,
    Discard = 3,
    DoNotOverwritePartialDuplicates = 4,
    // The names the gateway and data repositories use; stored values unknown, numbered after the existing ones.
    AllowDuplicate = 5,
    Fail = 6,
    ReplaceExisting = 7,
    UpdateExisting = 8
}
