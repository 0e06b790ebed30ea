/*
 * Holds the key, Name and ID of a variable, along with two names, nullable physical bounds, a
 * colour string and a unit string, all with no behaviour.
 */
namespace RENBEBEX.DAL.SprocResults.Variables;

public class DeletedVariableResult
{
    public string sKey { get; set; }
    public string Name { get; set; }
    public int lVariableId { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
    public double? dPhysicalMin { get; set; }
    public double? dPhysicalMax { get; set; }
    public string sColour { get; set; }
    public string sUnit { get; set; }
}
