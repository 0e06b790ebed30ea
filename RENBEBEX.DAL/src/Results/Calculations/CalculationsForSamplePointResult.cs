/*
 * Pairs a calculation id with its name, and carries nothing else.
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class CalculationsForSamplePointResult
    {
        public int CalcId { get; set; }
        public string CalcName { get; set; }
    }
}
