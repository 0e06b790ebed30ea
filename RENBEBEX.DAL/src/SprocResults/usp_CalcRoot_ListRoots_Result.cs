/*
 * Matches usp_CalcRoot_ListChildren_Result but adds an sBatch string. The calculation name is in
 * CalculationName rather than sCalcName, so code handling both types must map that member by hand.
 */
namespace RENBEBEX.DAL.SprocResults;

public class usp_CalcRoot_ListRoots_Result
{
    public long lDataID { get; set; }
    public DateTime dtDate { get; set; }
    public string sVariableLongNameUnit { get; set; }
    public string sSamplePoint { get; set; }
    public string sSource { get; set; }
    public string sSite { get; set; }
    public string sBatch { get; set; }
    public string sText { get; set; }
    public byte yCalcType { get; set; }
    public int lCalcAggID { get; set; }
    public string CalculationName { get; set; }
}
