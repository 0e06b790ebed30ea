/*
 * One import error: a message resource key and detail text, both empty by default.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

public class FactorGridImportErrorResponse
{
    public string MessageResourceKey { get; set; } = string.Empty;
    public string Detail { get; set; } = string.Empty;
}
