/*
 * Holds one optional KML string.
 */
namespace RENBEBEX.DAL.Results.Selections;

public partial class sproc_WEB_Selection_KML_Result
{
    public string? KML_String { get; set; }
}
