using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    /// <summary>
    /// Implemented by TranslationGridDataSourceRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface ITranslationGridDataSourceRepository : IAssociationRepository<int>
    {
    }
}
