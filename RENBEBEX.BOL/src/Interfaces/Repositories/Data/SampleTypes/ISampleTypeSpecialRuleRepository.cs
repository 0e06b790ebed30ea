/*
 * Read-only contract with one member that lists sample type special rules as id and string pairs.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTypes;

public interface ISampleTypeSpecialRuleRepository
{
    Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync();
}
