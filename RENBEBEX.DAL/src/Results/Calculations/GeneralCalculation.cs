/*
 * Holds a calculation id, a name that defaults to "", and a nullable byte type.
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.Calculations
{
    public class GeneralCalculation
    {
        public int lCalcID { get; set; }
        public string Name { get; set; } = "";
        public byte? yCalcType { get; set; }
    }
}
