/*
 * Holds one data qualifier's id, text and description. The update user and update time are
 * nullable, so they may be absent.
 */
namespace RENBEBEX.DAL.Results.DataQualifiers;

public class DataQualifierResult
{
    public string? sDataQualifier { get; set; }
    public string? sDescription { get; set; }
    public int lDataQualifierId { get; set; }
    public int? lUpdateUserId { get; set; }
    public DateTime? dtUpdate { get; set; }
}
