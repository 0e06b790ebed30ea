/*
 * Pairs a unit name to validate with a unit ID.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Variables;

public class UnitValidateNameRequest
{
    public string? Name { get; set; }

    public int UnitId { get; set; }
}
