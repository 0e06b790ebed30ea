/*
 * Declares an asynchronous update of an object's user-defined values reporting success as a bool,
 * and lookup of one stored value for a request.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.PrinoNex.Models.Api.Request.UserDefinedFields;

namespace RENBEBEX.PrinoNex.Interfaces.Managers
{
	public interface IUserDefinedValueSaveManager
	{
		Task<bool> UpdateAsync(int objectId, IEnumerable<UdfValueRequest> values);

		Task<UdfValue> GetUdfValueAsync(int objectId, UdfValueRequest item);
	}
}
