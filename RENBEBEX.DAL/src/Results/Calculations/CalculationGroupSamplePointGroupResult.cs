/*
 * Holds a calculation group's link to a sample point group, together with that group's site,
 * contact, names, five UDF strings, status and deleted flag. The long and short names start empty
 * but are nullable, so they can still be set to null; the comment and UDF strings start null.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class CalculationGroupSamplePointGroupResult
{
    public int lCalcGroupId { get; set; }
    public int lGroupId { get; set; }
    public int lSiteId { get; set; }
    public int lUpdateUserId { get; set; }
    public DateTime dtUpdate { get; set; }
    public string? sComment { get; set; }
    /// <summary>
    /// Declared as byte, so values range from 0 to 255.
    /// </summary>
    public byte lStatusId { get; set; }
    public int? lContactId { get; set; }
    public string? sLongName { get; set; } = string.Empty;
    public string? sShortName { get; set; } = string.Empty;
    public string? sUDF1 { get; set; }
    public string? sUDF2 { get; set; }
    public string? sUDF3 { get; set; }
    public string? sUDF4 { get; set; }
    public string? sUDF5 { get; set; }
    public bool bDeleted { get; set; }
}
