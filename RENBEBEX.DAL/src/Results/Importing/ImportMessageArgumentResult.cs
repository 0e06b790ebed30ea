/*
 * Identifies one object by its id and type id, with a nullable name.
 */
namespace RENBEBEX.DAL.Results.Importing;

public class ImportMessageArgumentResult
{
    public int lObjectId { get; set; }
    public int lObjectTypeId { get; set; }
    public string? sName { get; set; }
}
