/*
 * Links a calculation id to a sample type id and its name.
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class CalculationSampleTypeResult
    {
		public int lCalcId { get; set; }
		public int lSampleTypeId { get; set; }
		public string sSampleType { get; set; }
    }
}
