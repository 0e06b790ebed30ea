/*
 * Two plain values: lSuiteID, 0 when unset, and sLongName.
 */
namespace RENBEBEX.DAL.Results.Variables
{
    public class VariableSuiteForVariableResult
    {
        public int lSuiteID { get; set; }
        public string sLongName { get; set; }
    }
}
