/*
 * Reads header entries as integer-keyed string pairs.
 */
namespace RENBEBEX.BOL.Interfaces.Managers.Aliases;

public interface IHeaderAliasManager
{
    Task<IEnumerable<KeyValuePair<int, string>>> GetHeadersAsync();
}
