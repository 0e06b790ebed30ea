
/*
 * Holds a selection with its owning user and a folder. The folder id and name are nullable and may
 * both be null, while the selection fields are required.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class SelectionFolderWithSelectionsResult
{
    public int? lSelectionFolderID { get; set; }

    public string? sFolder { get; set; }

    public int lSelectionID { get; set; }

    public string sSelectionStoreName { get; set; } = null!;

    public int lUserId { get; set; }
}
