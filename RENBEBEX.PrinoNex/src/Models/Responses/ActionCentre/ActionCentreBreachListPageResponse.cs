/*
 * Wraps a page of breach rows in Data, with LastRow as a long; Data starts as an empty list.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.ActionCentre
{
    public class ActionCentreBreachListPageResponse
    {
        public long LastRow { get; set; }

        public IEnumerable<ActionCentreBreachResponse> Data { get; set; } = new List<ActionCentreBreachResponse>();
    }
}
