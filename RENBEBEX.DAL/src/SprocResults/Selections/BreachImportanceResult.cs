/*
 * Wraps a single int, lImportance, in a settable property with no logic.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;

public class BreachImportanceResult
{
    public int lImportance { get; set; }
}
