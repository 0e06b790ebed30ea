/*
 * Pairs an Id with a Name marked required, so object initializers must set Name or compilation
 * fails.
 */
namespace RENBEBEX.DAL.Results.Options;

public class ObjectOptionResult
{
    public int Id { get; set; }
    public required string Name { get; set; }
}
