/*
 * Moves one obligation condition, by Id, to position Order.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Obligation
{
    public class ReorderObligationConditionRequest
    {
        public int Id { get; set; }
        public int Order { get; set; }
    }
}
