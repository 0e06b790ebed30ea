/*
 * Declares asynchronous loading of user-defined fields with values for an object type and id,
 * optionally narrowed by group.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL;
using RENBEBEX.PrinoNex.Models.Api.Response.UserDefinedFields;

namespace RENBEBEX.PrinoNex.Interfaces.Managers
{
	public interface IUserDefinedValueLoadManager
	{
        Task<IEnumerable<UserDefinedFieldWithValuesResponse>> GetUsedAsync(ObjectType objectType, int objectId, int? groupId);
    }
}
