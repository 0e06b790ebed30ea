/*
 * Id, name and description for one policy.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Obligation;

public class PolicyResponse
{
    public int Id { get; set; }
    
    public string Name { get; set; }
    
    public string Description { get; set; }
}
