using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations
{
    /// <summary>
    /// Implemented by ObligationGroupObligationRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface IObligationGroupObligationRepository : IAssociationRepository<int>
    {
    }
}
