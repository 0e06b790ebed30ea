/*
 * Holds one dated factor value for a factor and an object, together with that object's key and
 * name, both defaulting to empty.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class FactorValueResult
{
    public int lFactorValueId { get; set; }
    public int lFactorId { get; set; }
    public int lObjectId { get; set; }
    /// <summary>
    /// Nullable, so a row can exist with no factor value.
    /// </summary>
    public double? dFactor { get; set; }
    public DateTime dtDate { get; set; }
    public string sName { get; set; } = string.Empty;
    public string sKey { get; set; } = string.Empty;
}
