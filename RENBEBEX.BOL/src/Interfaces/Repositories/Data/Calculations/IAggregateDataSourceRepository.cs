using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    /// <summary>
    /// Implemented by AggregateDataSourceRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IAggregateDataSourceRepository : IAssociationRepository<int>
    {
    }
}
