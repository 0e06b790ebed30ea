using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    /// <summary>
    /// Implemented by CalculationSampleTypeRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface ICalculationSampleTypeRepository : IAssociationRepository<int>
    {
    }
}
