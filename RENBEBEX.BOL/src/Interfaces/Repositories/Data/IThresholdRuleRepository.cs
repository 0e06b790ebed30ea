/*
 * Declares async listing of threshold rules for one obligation condition id.
 */
using RENBEBEX.BOL.Domain.Threshold;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IThresholdRuleRepository
    {
        Task<IEnumerable<ThresholdRule>> GetByConditionAsync(int obligationConditionId);
    }
}
