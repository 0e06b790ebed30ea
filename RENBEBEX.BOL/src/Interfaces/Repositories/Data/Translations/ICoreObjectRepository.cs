/*
 * Contract for loading string key-value pairs for a language.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Translations;

public interface ICoreObjectRepository
{
	Task<IEnumerable<KeyValuePair<string, string>>> GetAsync(int languageId);
}
