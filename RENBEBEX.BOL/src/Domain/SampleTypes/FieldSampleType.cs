/*
 * Describes a sample type for field use, with a required rule id and optional special rule and
 * sample point ids.
 */
namespace RENBEBEX.BOL.Domain.SampleTypes;

public class FieldSampleType
{
    #region properties
    public int Id { get; set; }

    public string? Name { get; set; }

    public string? Description { get; set; }

    public DateTime DateChanged { get; set; }

    public int? SpecialRuleId { get; set; }

    public int? SamplePointId { get; set; }

    public int RuleId { get; set; }
    #endregion
}
