/*
 * Holds a deleted calculation suite's id, names, optional comment and update time. The names are
 * null until set, and the comment is declared nullable.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class DeletedCalculationSuiteResult
{
    public int lCalcSuiteID { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
    public string? sComment { get; set; }
    public DateTime dtUpdate { get; set; }
}
