/*
 * Keeps calculation order entries, each identified by the pair of calculationId and
 * CalculationType, with add, delete and an existence check.
 */
using RENBEBEX.BOL.Domain.Enums.Calculations;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    public interface ICalculationOrderRepository
    {
        Task AddAsync(int calculationId, CalculationType calculationType);

        Task DeleteAsync(int calculationId, CalculationType calculationType);

        Task<bool> ExistsAsync(int calculationId, CalculationType calculationType);
    }
}
