/*
 * Describes a sample type with description, update details, optional special rule and sample point
 * ids, and aliases.
 */
namespace RENBEBEX.BOL.Domain.SampleTypes;

public class SampleType
{
    #region properties
    public int Id { get; set; }

    public string? Name { get; set; }

    public string? Description { get; set; }

    public DateTime UpdateDate { get; set; }

    public int? UpdateUserId { get; set; }

    public string? UpdateUsername { get; set; }

    public int? SpecialRuleId { get; set; }

    public int? SamplePointId { get; set; }

    /// <summary>
    /// Get-only and starts empty; add aliases to it in place.
    /// </summary>
    public ICollection<BOL.Domain.Aliases.Alias> Aliases { get; } = new List<BOL.Domain.Aliases.Alias>();

    #endregion
}
