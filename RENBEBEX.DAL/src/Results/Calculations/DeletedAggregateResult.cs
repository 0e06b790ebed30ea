/*
 * Pairs a deleted aggregate id with a name that defaults to "".
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class DeletedAggregateResult
    {
        public int lAggregateId { get; set; }
        public string Name { get; set; } = "";
    }

}
