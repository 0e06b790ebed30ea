/*
 * Records, checks and deletes calculation order entries keyed by a calculation id together with
 * its CalculationType, which is sent to the data context as its int value.
 */
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.DAL;

namespace RENBEBEX.DAL.Repositories.Calculations;

public class CalculationOrderRepository : BaseRepository, ICalculationOrderRepository
{
    public CalculationOrderRepository(Lazy<DataDBContext> context) : base(context)
    {
    }

    /// <summary>
    /// Existence means the lookup returned a non-null row.
    /// </summary>
    public Task<bool> ExistsAsync(int calculationId, CalculationType calculationType)
        => AsyncHelper.Async(()
            => Context.FindCalculationOrder(calculationId, (int)calculationType) != null);

    public Task AddAsync(int calculationId, CalculationType calculationType)
        => AsyncHelper.Async(() => Context.AddCalculationOrder(calculationId, (int)calculationType));

    public Task DeleteAsync(int calculationId, CalculationType calculationType)
        => AsyncHelper.Async(() => Context.DeleteCalculationOrder(calculationId, (int)calculationType));
}
