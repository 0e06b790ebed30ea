using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Variables
{
    /// <summary>
    /// Repository contract for the many-to-many association between variable suites
    /// and variables.
    /// </summary>
    public interface IVariableSuiteVariableRepository
    {
        /// <summary>
        /// Yields variable ids only. Fetch the variables themselves with a separate call.
        /// </summary>
        Task<IEnumerable<int>> GetVariablesBySuiteIdAsync(int variableSuiteId);
        /// <summary>
        /// When updateSelectionsEtc is true, selections and other objects that depend on the suite
        /// are kept in line with the change.
        /// </summary>
        Task AddVariableToSuiteAsync(int variableId, int variableSuiteId, bool updateSelectionsEtc, UserPrincipalities userPrincipalities);
        Task RemoveVariableFromSuiteAsync(int variableId, int variableSuiteId, bool updateSelectionsEtc, UserPrincipalities userPrincipalities);
    }
}
