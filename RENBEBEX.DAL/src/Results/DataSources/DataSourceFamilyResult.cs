/*
 * Holds a source family's names, comment, update audit, deleted flag and status. The strings and
 * status are nullable and start null.
 */
namespace RENBEBEX.DAL.Results.DataSources;

public class DataSourceFamilyResult
{
    public int lSourceFamilyId { get; set; }
    public string? sLongName { get; set; }
    public string? sShortName { get; set; }
    public int lUpdateUserId { get; set; }
    public DateTime dtUpdate { get; set; }
    public string? sComment { get; set; }
    public bool bDeleted { get; set; }
    public byte? lStatusId { get; set; }
}
