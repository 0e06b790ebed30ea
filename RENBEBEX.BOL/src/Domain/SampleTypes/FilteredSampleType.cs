/*
 * Trimmed sample type with id, names and a non-nullable special rule id.
 */
namespace RENBEBEX.BOL.Domain.SampleTypes;

public class FilteredSampleType
{
    #region properties
    public int Id { get; set; }

    public string? Name { get; set; }

    public string? Description { get; set; }

    public int SpecialRuleId { get; set; }

    #endregion
}
