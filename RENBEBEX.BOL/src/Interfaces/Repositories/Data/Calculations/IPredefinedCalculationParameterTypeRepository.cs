/*
 * Lists every predefined calculation type.
 */
using RENBEBEX.BOL.Domain.Calculations;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    public interface IPredefinedCalculationParameterTypeRepository
    {
        Task<IEnumerable<PredefinedCalculationType>> GetAllAsync();
    }
}
