/*
 * Declares async calculation lookups: all calculations as id-name pairs, and the calculation roots
 * and children tied to one data point, whose id is a long.
 */
using RENBEBEX.BOL.Domain.Data;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface ICalculationRepository
    {
        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync();

        Task<IEnumerable<CalculationRoot>> GetCalculationRootsByDatapointIdAsync(long dataPointId);

        Task<IEnumerable<CalculationChild>> GetCalculationChildrenByDatapointIdAsync(long dataPointId);
    }
}
