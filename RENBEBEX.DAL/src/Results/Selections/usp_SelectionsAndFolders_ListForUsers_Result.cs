/*
 * Holds one entry of selections and folders for a user. Selection id and name and folder id and
 * name are all nullable, while the order and user id are required. An entry can therefore carry
 * folder values with no selection values, or the reverse.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class usp_SelectionsAndFolders_ListForUsers_Result
{
    public int? lSelectionID { get; set; }

    public string? sSelectionStoreName { get; set; }

    public int? lSelectionFolderID { get; set; }

    public string? sFolder { get; set; }

    public int lOrder { get; set; }

    public int lUserId { get; set; }
}
