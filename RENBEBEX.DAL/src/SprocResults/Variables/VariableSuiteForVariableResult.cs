namespace RENBEBEX.DAL.SprocResults.Variables;

/// <summary>
/// Pairs a suite ID with its long name, with no behaviour.
/// </summary>
public class VariableSuiteForVariableResult
{
    public int lSuiteID { get; set; }
    public string sLongName { get; set; }
}
