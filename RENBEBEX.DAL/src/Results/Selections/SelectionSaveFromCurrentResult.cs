/*
 * Holds one nullable selection id.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class SelectionSaveFromCurrentResult
{
    public int? lSelectionID { get; set; }
}
