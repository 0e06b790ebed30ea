using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    /// <summary>
    /// Implemented by CalculationVariableRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface ICalculationVariableRepository : IAssociationRepository<int>
    {
    }
}
