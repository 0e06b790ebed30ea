using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Variables;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.ObjectManagement
{
    /// <summary>
    /// Defines operations for retrieving variable type information.
    /// </summary>
    public interface IVariableTypeRepository
    {
        /// <summary>
        /// Retrieves all variable types.
        /// </summary>
        /// <returns>A collection of all variable types.</returns>
        IEnumerable<VariableType> GetAllVariableTypes();
    }
}
