/*
 * Pairs a variable name to validate with variable and unit IDs.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Variables;

public class VariableValidateNameRequest
{
    public string? Name { get; set; }

    public int VariableId { get; set; }

    public int UnitId { get; set; }
}
