namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

/// <summary>
/// One source/target pair of a translation grid; the same members as TranslationGridDataRequest (TranslationGridProfile).
/// </summary>
public class TranslationGridDataResponse
{
    public int Id { get; set; }
    public string SourceValue { get; set; } = string.Empty;
    public string TargetValue { get; set; } = string.Empty;
}
