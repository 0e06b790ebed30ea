// ReSharper disable once CheckNamespace
namespace RENBEBEX.BOL.Domain.Calculations;

/// <summary>
/// Holds one source-to-target value pair of a translation grid; both strings start empty rather
/// than null.
/// </summary>
public class TranslationGridData
{
    public string SourceValue { get; set; } = string.Empty;
    public string TargetValue { get; set; } = string.Empty;
    public int Id { get; set; }
}
