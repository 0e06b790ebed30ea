/*
 * Extends the base object validation request with label and volume, both empty strings by default.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.SampleTemplates
{
    public class ValidateContainerTypeRequest : ValidateObjectRequest
    {
        public string Label { get; set; } = string.Empty;
        public string Volume { get; set; } = string.Empty;
    }
}
