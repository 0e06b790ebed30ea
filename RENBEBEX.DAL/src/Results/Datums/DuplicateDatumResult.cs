namespace RENBEBEX.DAL.Results.Datums;
#pragma warning disable CS1591

/// <summary>
/// Describes one duplicate datum with its long id, optional text and references, a
/// bPartialDuplicate flag and an optional user name.
/// </summary>
public class DuplicateDatumResult
{
    public long lDataId { get; set; }
    public string? sText { get; set; }
    public string? sSampleRef { get; set; }
    public string? sLabRef { get; set; }
    public bool bPartialDuplicate { get; set; }
    /// <summary>
    /// Non-nullable, so an unset value reads as DateTime.MinValue, not null.
    /// </summary>
    public DateTime dtUpdate { get; set; }
    public string? sUserName { get; set; }
}
