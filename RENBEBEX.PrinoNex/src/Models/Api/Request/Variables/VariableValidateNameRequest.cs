/*
 * Carries a name string with a variable id and a unit id, each 0 when omitted.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Variables;

public class VariableValidateNameRequest
{
    public string Name { get; set; }
    public int VariableId { get; set; }
    public int UnitId { get; set; }
}
