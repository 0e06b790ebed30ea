using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    /// <summary>
    /// Implemented by CalculationGroupSamplePointRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface ICalculationGroupSamplePointRepository : IAssociationRepository<int>
    {
    }
}
