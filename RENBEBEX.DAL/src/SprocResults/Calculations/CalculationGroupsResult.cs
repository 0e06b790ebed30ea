/*
 * Holds one calculation group row in which only sComment is nullable. lStatusId is a byte despite
 * its l prefix, so it holds 0 to 255. dtUpdate reads DateTime.MinValue when not set.
 */
using System;
namespace RENBEBEX.DAL.SprocResults.Calculations
{
    public class CalculationGroupsResult
    {
        public int lCalcGroupId { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lUpdateUserId { get; set; }
        public DateTime dtUpdate { get; set; }
        public string? sComment { get; set; }
        public int lResultLocationSPTId { get; set; }
        public bool bPreset { get; set; }
        public byte lStatusId { get; set; }
        public bool bDeleted { get; set; }
    }
}
