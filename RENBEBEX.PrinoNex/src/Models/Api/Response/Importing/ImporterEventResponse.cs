/*
 * A named importer event. Its EventGroupId is a byte, while the group Id it refers to is an int.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Importing;

public class ImporterEventResponse
{
    public int Id { get; set; }
    public byte EventGroupId { get; set; }
    public string Name { get; set; }
}
