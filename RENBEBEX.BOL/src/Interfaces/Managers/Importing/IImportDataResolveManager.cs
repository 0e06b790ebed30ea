using RENBEBEX.BOL.Domain.Importing;
using RENBEBEX.BOL.Domain.Users;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Importing
{
    /// <summary>
    /// Resolves staged import rows and, where needed, creates aliases for their values.
    /// </summary>
    public interface IImportDataResolveManager
    {
        /// <summary>
        /// Save resolved data and create aliases where required
        /// </summary>
        /// <param name="importData"></param>
        /// <param name="userPrincipalities"></param>
        /// <param name="valueWasUpdated"></param>
        /// <exception cref="System.InvalidOperationException">Name already exists</exception>
        /// <returns></returns>
        Task ResolveAsync(ResolveImportData importData, UserPrincipalities userPrincipalities, bool valueWasUpdated);
        /// <summary>
        /// The CanCreate methods report whether an alias can be made for the given raw value before
        /// ResolveAsync is asked to create it.
        /// </summary>
        Task<bool> CanCreateVariableAliasAsync(string originalValue);
        Task<bool> CanCreateSiteAliasAsync(string originalValue);
        Task<bool> CanCreateSamplePointAliasAsync(string originalValue);
        Task<bool> CanCreateDataSourceAliasAsync(string originalValue);
        Task<bool> CanCreateSampleTypeAliasAsync(string originalValue);
    }
}
