/*
 * Pairs a selection id with its stored name, with the same shape as
 * SelectionFolderSelectionResult.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class CheckSelectionNameResult
{
    public int lSelectionId { get; set; }

    public string sSelectionStoreName { get; set; } = null!;
}
