/*
 * Lists custom calculations as pairs of an int key and a string value.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    public interface ICustomCalculationRepository
    {
        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync();
    }
}
