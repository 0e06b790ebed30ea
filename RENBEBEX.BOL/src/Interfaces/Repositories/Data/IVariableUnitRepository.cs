/*
 * Declares two asynchronous reads of variable units: a list of active VariableUnit entries, and
 * all Unit entries, with Unit aliased to the domain variables type.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData.Variables;
using RENBEBEX.BOL.Domain.Variables;
using Unit = RENBEBEX.BOL.Domain.Variables.Unit;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IVariableUnitRepository
    {
        Task<List<VariableUnit>> GetActiveVariableUnitListAsync();
        Task<IEnumerable<Unit>> GetAllAsync();
    }
}
