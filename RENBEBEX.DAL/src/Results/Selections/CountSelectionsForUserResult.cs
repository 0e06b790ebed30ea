/*
 * Holds a single integer count of selections.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class CountSelectionsForUserResult
{
    public int SelectionCount { get; set; }
}
