using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    /// <summary>
    /// Implemented by AggregateSamplePointGroupRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IAggregateSamplePointGroupRepository : IAssociationRepository<int>
    {
    }
}
