/*
 * Pairs a selection id with its stored name, with the same shape as CheckSelectionNameResult.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class SelectionFolderSelectionResult
{
    public int lSelectionId { get; set; }

    public string sSelectionStoreName { get; set; } = null!;
}
