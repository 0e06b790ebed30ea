/*
 * Declares async loading of one Threshold by id.
 */
using RENBEBEX.BOL.Domain.Threshold;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IThresholdRepository
    {
        Task<Threshold> GetByIdAsync(int id);
    }
}
