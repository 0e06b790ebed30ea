/*
 * Id and name of one obligation condition type.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Obligation;

public class ObligationConditionTypeResponse
{
    public int Id { get; set; }
    public string Name { get; set; }
}
