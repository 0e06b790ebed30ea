using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    /// <summary>
    /// Implemented by CalculationVariableSuiteRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface ICalculationVariableSuiteRepository : IAssociationRepository<int>
    {
    }
}
