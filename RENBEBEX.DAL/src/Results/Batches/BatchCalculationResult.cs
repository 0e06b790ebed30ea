/*
 * Holds one batch calculation row. The three text properties start as empty strings, so they read
 * as "" rather than null unless set to null.
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.Batches
{
    public class BatchCalculationResult
    {
        public byte? yCalcType { get; set; }
        public string sObjectCode { get; set; } = "";
        public int? lObjectId { get; set; }
        public string sCalcType { get; set; } = "";
        public string sName { get; set; } = "";
        public int lCurrentCount { get; set; }
        public int lOriginalCount { get; set; }
    }
}
