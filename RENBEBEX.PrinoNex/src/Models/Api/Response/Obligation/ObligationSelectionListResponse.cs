/*
 * Id and name pair for one obligation.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Obligation;

public class ObligationSelectionListResponse
{
    public int Id { get; set; }

    public string Name { get; set; }
}
