/*
 * Holds a sample point group with its names, its site's id and long and short names, update audit,
 * comment, status, optional contact, five UDF strings and a deleted flag. Every string is nullable
 * and starts null.
 */
namespace RENBEBEX.DAL.Results.SamplePointGroups;

public class SamplePointGroupResult
{
    public int lGroupId { get; set; }
    public string? sLongName { get; set; }
    public string? sShortName { get; set; }
    public int lSiteId { get; set; }
    public string? SiteLongName { get; set; }
    public string? SiteShortName { get; set; }
    public int lUpdateUserId { get; set; }
    public DateTime dtUpdate { get; set; }
    public string? sComment { get; set; }
    /// <summary>
    /// Declared as byte, so it holds 0 to 255.
    /// </summary>
    public byte lStatusId { get; set; }
    public int? lContactId { get; set; }
    public string? sUDF1 { get; set; }
    public string? sUDF2 { get; set; }
    public string? sUDF3 { get; set; }
    public string? sUDF4 { get; set; }
    public string? sUDF5 { get; set; }
    public bool bDeleted { get; set; }
}
