/*
 * Read contract returning every user-defined field type, with no filter parameters.
 */
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields
{
    public interface IUDFTypeRepository
    {
        Task<IEnumerable<UdfType>> GetUdfTypesAsync();
    }
}
