/*
 * Holds a suite ID, two names and a non-nullable byte status that reads 0 if unset.
 */
namespace RENBEBEX.DAL.SprocResults.Variables;

public class GetVariableSuiteWithStatusResult
{
    public int lSuiteId { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
    public byte lStatusId { get; set; }
}
