/*
 * Holds one suite id.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class SelectionSuiteResult
{
    public int lSuiteID { get; set; }
}
