/*
 * Asynchronously returns key-value pairs of an int key and a string value.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
	public interface IAggregateRepository
	{
		Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync();
	}
}
