/*
 * Holds one group id.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class SelectionDerivedGroupResult
{
    public int lGroupID { get; set; }
}
