/*
 * An obligation condition type's id and name.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Obligations;
public class ObligationConditionTypeResponse
{
    public int Id { get; set; }
    public string? Name { get; set; }
}
