/*
 * Carries an identifier, a name and a description for a data qualifier.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.DataQualifiers;

public class DataQualifierRequest
{
    public int Id { get; set; }

    public string? Name { get; set; }

    public string? Description { get; set; }
}
