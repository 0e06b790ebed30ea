using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields
{
    /// <summary>
    /// Implemented by CustomUserDefinedFieldGroupFieldRepository (RENBEBEX.DAL.Repositories).
    /// </summary>
    public interface ICustomUserDefinedFieldGroupFieldRepository : IAssociationRepository<int>
    {
    }
}
