/*
 * Adds container label and volume text to object validation, both empty rather than null by
 * default.
 */
using RENBEBEX.PrinoNex.Models.Requests.Objects;

namespace RENBEBEX.PrinoNex.Models.Requests.SampleTemplates;

public class ValidateContainerTypeRequest : ValidateObjectRequest
{
    public string Label { get; set; } = string.Empty;

    public string Volume { get; set; } = string.Empty;
}
