/*
 * Holds one cost entry: amount, date and a cost record id, all non-nullable.
 */
using System;

namespace RENBEBEX.DAL.Results.SampleTemplates
{
    public class SampleTemplateCostHistoryResult
    {
        public double dCost { get; set; }
        public DateTime dtDate { get; set; }
        public int lDetCodeCostID { get; set; }
    }
}
