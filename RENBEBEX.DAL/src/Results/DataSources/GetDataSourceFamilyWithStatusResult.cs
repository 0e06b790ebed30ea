/*
 * Holds a source family's id, names and byte status, with source ids held together in the one
 * string sSourceIds.
 */
namespace RENBEBEX.DAL.Results.DataSources;

public class GetDataSourceFamilyWithStatusResult
{
    public int lFamilyId { get; set; }
    public string? sLongName { get; set; }
    public string? sShortName { get; set; }
    public byte lStatusId { get; set; }
    public string sSourceIds { get; set; }
}
