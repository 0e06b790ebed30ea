using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    /// <summary>
    /// Implemented by CalculationSuitePredefinedCalculationRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface ICalculationSuitePredefinedCalculationRepository : IAssociationRepository<int>
    {
    }
}
