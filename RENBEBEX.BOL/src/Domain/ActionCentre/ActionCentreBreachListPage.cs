/*
 * Holds one page of breaches together with a LastRow value for paged listing.
 */
using RENBEBEX.BOL.Domain.ActionCentre;

namespace RENBEBEX.BOL.Domain.ActionCentre;

public class ActionCentreBreachListPage
{
    public long LastRow { get; set; }

    public IEnumerable<ActionCentreBreach> Data { get; set; } = new List<ActionCentreBreach>();
}
