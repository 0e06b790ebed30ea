/*
 * Pairs a name string with a unit id; the id reads 0 when omitted.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Variables;

public class UnitValidateNameRequest
{
    public string Name { get; set; }
    public int UnitId { get; set; }
}
