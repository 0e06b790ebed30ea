using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    /// <summary>
    /// Implemented by AggregateSampleTypeRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IAggregateSampleTypeRepository : IAssociationRepository<int>
    {
    }
}
