using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    /// <summary>
    /// Implemented by CalculationSuiteTranslationRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface ICalculationSuiteTranslationRepository : IAssociationRepository<int>
    {
    }
}
