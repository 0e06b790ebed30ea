using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    /// <summary>
    /// Implemented by CalculationSuiteAggregateRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface ICalculationSuiteAggregateRepository : IAssociationRepository<int>
    {
    }
}
