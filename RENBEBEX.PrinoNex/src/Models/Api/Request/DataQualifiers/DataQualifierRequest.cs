/*
 * Carries a data qualifier's int id, name and description as plain settable values; an omitted Id
 * reads 0.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.DataQualifiers;

public class DataQualifierRequest
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
}
