/*
 * Holds one temporary selection id.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class GetTempSelectionForWebLoginResult
{
    public int lTempSelectionID { get; set; }
}
