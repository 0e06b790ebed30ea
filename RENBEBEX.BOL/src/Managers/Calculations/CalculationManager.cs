/*
 * Reads the run order of calculations and saves a new order through the calculation repository,
 * turning list position into a sort value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;

namespace RENBEBEX.BOL.Managers.Calculations
{
    public class CalculationManager : ICalculationManager
    {
        private readonly ICalculationRepository _calculationRepository;

        public CalculationManager(ICalculationRepository calculationRepository)
        {
            _calculationRepository = calculationRepository;
        }

        public Task<IEnumerable<CalculationOrder>> GetOrderingAsync()
        {
            return _calculationRepository.GetOrderingAsync();
        }

        public async Task SaveOrderingAsync(IEnumerable<CalculationOrder> calculations)
        {
            // Position becomes a one-based sort value, e.g. three items are saved with 1, 2 and 3,
            // and each is saved in turn before the next starts.
            for(var i=0;i<calculations.Count();i++)
            {
                var calc = calculations.ElementAt(i);
                var sortValue = i + 1;
                await _calculationRepository.SaveOrderingAsync(sortValue, calc.CalculationId, calc.CalculationType).ConfigureAwait(false);
            }
        }
    }
}
