using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    /// <summary>
    /// Implemented by CalculationSamplePointGroupRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface ICalculationSamplePointGroupRepository : IAssociationRepository<int>
    {
    }
}
