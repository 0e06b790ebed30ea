/*
 * Holds a key, a Name, a suite ID and two further names, with no behaviour.
 */
namespace RENBEBEX.DAL.SprocResults.Variables;

public class DeletedVariableSuiteResult
{
    public string sKey { get; set; }
    public string Name { get; set; }
    public int lSuiteId { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
}
