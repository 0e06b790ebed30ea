/*
 * Holds one selected column. Its name defaults to "", and lOrder and bUseForLegend default to 0
 * and false.
 */
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL.Results.TableBuilders
{
    public class TableBuilderSelectedColumnResult
    {
        public byte yColumnTypeID { get; set; }
        public string sUserFacingName { get; set; } = "";
        public int lOrder { get; set; }
        public bool bUseForLegend { get; set; }
    }
}
