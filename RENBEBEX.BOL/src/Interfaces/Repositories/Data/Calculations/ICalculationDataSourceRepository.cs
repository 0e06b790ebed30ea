using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    /// <summary>
    /// Implemented by CalculationDataSourceRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface ICalculationDataSourceRepository : IAssociationRepository<int>
    {
    }
}
