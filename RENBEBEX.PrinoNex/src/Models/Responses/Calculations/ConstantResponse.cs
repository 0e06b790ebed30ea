using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

/// <summary>
/// A stored constant as sent to the browser: the members of ConstantRequest, with the last change in UpdateInfo (ConstantProfile).
/// </summary>
public class ConstantResponse : StandardEntityResponse
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public double Value { get; set; }
    public string? Comment { get; set; }
}
