/*
 * Describes a source family by id, required short and long names, and an optional comment.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class SelectionDataSourceFamilyResult
{
    public int lSourceFamilyId { get; set; }

    public string sShortName { get; set; } = null!;

    public string sLongName { get; set; } = null!;

    public string? sComment { get; set; }
}
