/*
 * Asynchronously returns pairs of an int key and a string value, the same shape as
 * IAggregateRepository.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
	public interface ITranslationGridRepository
	{
		Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync();
	}
}
