/*
 * Holds an object id with a key and a name, both defaulting to empty.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class FactorLocationResult
{
    public int lObjectId { get; set; }
    public string sKey { get; set; } = string.Empty;
    public string sName { get; set; } = string.Empty;
}
