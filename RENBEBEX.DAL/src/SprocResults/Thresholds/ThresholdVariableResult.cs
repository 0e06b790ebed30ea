/*
 * Has the same members, names and types as ThresholdRuleVariableResult, but is a distinct type, so
 * moving values between the two means copying each member. sUnit carries the unit text alongside
 * the numeric lUnitID.
 */
namespace RENBEBEX.DAL.SprocResults.Thresholds;

public class ThresholdVariableResult
{
    public int lVariableID { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
    public int lUpdateUserID { get; set; }
    public DateTime? dtUpdate { get; set; }
    /// <summary>
    /// The multiplier and both physical bounds are nullable doubles, so a missing value reads null
    /// instead of 0.
    /// </summary>
    public double? dLessThanMultiplier { get; set; }
    public double? dPhysicalMin { get; set; }
    public double? dPhysicalMax { get; set; }
    public int lUnitID { get; set; }
    public int? lDecimalPlaces { get; set; }
    public string sComment { get; set; }
    public bool bDeleted { get; set; }
    public int? lOrder { get; set; }
    public bool bPreset { get; set; }
    public string sCASNumber { get; set; }
    public string sUDF1 { get; set; }
    public string sUDF2 { get; set; }
    public string sUDF3 { get; set; }
    public string sUDF4 { get; set; }
    public string sUDF5 { get; set; }
    public bool? bKey { get; set; }
    public int? iVariableTypeID { get; set; }
    public byte? lStatusID { get; set; }
    public string sUnit { get; set; }
}
