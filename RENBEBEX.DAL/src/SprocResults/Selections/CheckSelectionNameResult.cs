/*
 * Pairs an int selection ID with a name string, with no behaviour.
 */
namespace RENBEBEX.DAL.SprocResults.Selections;

public class CheckSelectionNameResult
{
    public int lSelectionId { get; set; }
    public string sSelectionStoreName { get; set; }
}
