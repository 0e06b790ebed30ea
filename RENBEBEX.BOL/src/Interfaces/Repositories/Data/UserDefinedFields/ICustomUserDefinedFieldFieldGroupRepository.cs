using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields
{
    /// <summary>
    /// Implemented by CustomUserDefinedFieldFieldGroupRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface ICustomUserDefinedFieldFieldGroupRepository : IAssociationRepository<int>
    {
    }
}
