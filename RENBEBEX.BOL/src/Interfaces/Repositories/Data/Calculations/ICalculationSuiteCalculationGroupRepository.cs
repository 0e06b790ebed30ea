using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    /// <summary>
    /// Implemented by CalculationSuiteCalculationGroupRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface ICalculationSuiteCalculationGroupRepository : IAssociationRepository<int>
    {
    }
}
