/*
 * Holds one calculation batch log entry: when it was added, an optional sample date range,
 * current, original and total counts, and text fields for the file, calculation and user names.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class CalculationLogResult
{
    public int lBatchID { get; set; }
    public DateTime dtAdded { get; set; }
    /// <summary>
    /// Both ends of the range are nullable, so either bound may be absent.
    /// </summary>
    public DateTime? dtSampleDateStart { get; set; }
    public DateTime? dtSampleDateEnd { get; set; }
    public int lCurrentCount { get; set; }
    public int lOriginalCount { get; set; }
    public int lTotalRows { get; set; }
    /// <summary>
    /// These three strings default to empty rather than null.
    /// </summary>
    public string sFileName { get; set; } = string.Empty;
    public string sCalcNames { get; set; } = string.Empty;
    public string sUserNames { get; set; } = string.Empty;
}
