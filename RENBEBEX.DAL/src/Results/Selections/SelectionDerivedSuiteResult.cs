/*
 * Holds one suite id.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class SelectionDerivedSuiteResult
{
    public int lSuiteID { get; set; }
}
