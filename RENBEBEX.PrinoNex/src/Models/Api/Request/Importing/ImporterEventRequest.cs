/*
 * Identifies an importer event by int id and name, with a byte group id.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Importing;

public class ImporterEventRequest
{
    public int Id { get; set; }
    public string Name { get; set; }
    public byte EventGroupId { get; set; }
}
