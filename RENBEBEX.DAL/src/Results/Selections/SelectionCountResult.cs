/*
 * Holds one nullable count, so a missing value stays null instead of becoming zero.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class SelectionCountResult
{
    public int? Count { get; set; }
}
