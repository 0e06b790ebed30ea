/*
 * Holds one source id.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class SelectionDataSourceResult
{
    public int lSourceID { get; set; }
}
