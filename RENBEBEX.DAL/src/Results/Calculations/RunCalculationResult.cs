/*
 * Wraps a single double Result. It reads as 0 when unset, so an unset result and a true 0 look the
 * same.
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class RunCalculationResult
    {
        public double Result { get; set; }
    }
}
