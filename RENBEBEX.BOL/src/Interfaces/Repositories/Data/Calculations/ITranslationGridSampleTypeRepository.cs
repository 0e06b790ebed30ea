using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    /// <summary>
    /// Implemented by TranslationGridSampleTypeRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface ITranslationGridSampleTypeRepository : IAssociationRepository<int>
    {
    }
}
