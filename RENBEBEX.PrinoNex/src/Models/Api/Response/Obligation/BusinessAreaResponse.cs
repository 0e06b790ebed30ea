/*
 * Id, name and description for one business area.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Obligation;

public class BusinessAreaResponse
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
}
