using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    /// <summary>
    /// Implemented by CalculationGroupSamplePointGroupRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface ICalculationGroupSamplePointGroupRepository : IAssociationRepository<int>
    {
    }
}
