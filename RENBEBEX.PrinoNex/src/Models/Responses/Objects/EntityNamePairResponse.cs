/*
 * A long id with required long and short names.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Objects;
public class EntityNamePairResponse
{
    public long Id { get; set; }
    public required string LongName { get; set; }
    public required string ShortName { get; set; }
}
