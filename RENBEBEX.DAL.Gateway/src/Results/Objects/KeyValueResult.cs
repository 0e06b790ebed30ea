/*
 * Pairs an integer id with a required display name.
 */
namespace RENBEBEX.DAL.Gateway.Results.Objects;

public class KeyValueResult {
    public int Id { get; set; }

    public required string Name { get; set; }
}
