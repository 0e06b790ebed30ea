/*
 * Holds a deleted calculation group id with two names, both defaulting to "".
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class DeletedCalculationGroupResult
    {
        public int lCalcGroupId { get; set; }
        public string Name { get; set; } = "";
        public string sShortName { get; set; } = "";
    }
}
