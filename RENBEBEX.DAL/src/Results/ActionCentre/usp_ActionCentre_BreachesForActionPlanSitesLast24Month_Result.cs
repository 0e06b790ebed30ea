/*
 * Holds one breach row: text, sample point, variable name with its unit in one string, date,
 * value, site, source and limits; only dtDate is non-nullable.
 */
namespace RENBEBEX.DAL.Results.ActionCentre;

public class usp_ActionCentre_BreachesForActionPlanSitesLast24Month_Result
{
    public string? sText { get; set; }
    public string? sSamplePointLongName { get; set; }
    public string? sVariableLongNameUnit { get; set; }
    public DateTime dtDate { get; set; }
    public double? dValue { get; set; }
    public string? sSiteLongName { get; set; }
    public string? sSourceName { get; set; }
    public double? dLowerLimit { get; set; }
    public double? dUpperLimit { get; set; }
}
