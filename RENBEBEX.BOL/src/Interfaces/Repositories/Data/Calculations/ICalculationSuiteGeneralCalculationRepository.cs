using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    /// <summary>
    /// Implemented by CalculationSuiteGeneralCalculationRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface ICalculationSuiteGeneralCalculationRepository : IAssociationRepository<int>
    {
    }
}
