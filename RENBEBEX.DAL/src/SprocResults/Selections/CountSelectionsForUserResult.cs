/*
 * Wraps a single int count in a settable property, with no behaviour.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;

public class CountSelectionsForUserResult
{
    public int SelectionCount { get; set; }
}
