/*
 * Holds one group id.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class SelectionGroupResult
{
    public int lGroupID { get; set; }
}
