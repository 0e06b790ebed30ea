/*
 * lDataID is a long and yCalcType a byte, with site, sample point and source carried as strings.
 * Compared with the roots type, this one names the calculation sCalcName and has no sBatch.
 */
namespace RENBEBEX.DAL.SprocResults;

public class usp_CalcRoot_ListChildren_Result
{
    public long lDataID { get; set; }
    public DateTime dtDate { get; set; }
    public string sVariableLongNameUnit { get; set; }
    public string sSamplePoint { get; set; }
    public string sSource { get; set; }
    public string sSite { get; set; }
    public string sText { get; set; }
    public byte yCalcType { get; set; }
    public int lCalcAggID { get; set; }
    public string sCalcName { get; set; }
}
