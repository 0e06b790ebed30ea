using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates
{
    /// <summary>
    /// Folders that group sample templates. Linking a template to a folder and unlinking it are
    /// separate calls from saving the folder. SaveAsync takes the user's principalities and returns
    /// the folder identifier, while DeleteAsync takes only the identifier. GetActiveAsync returns
    /// non-deleted folders only, so deleted folders must be looked up by identifier or by name.
    /// </summary>
    public interface ISampleTemplateFolderRepository
    {
        /// <summary>
        /// Adds the given sample template to the given folder.
        /// </summary>
        /// <param name="folderId"> SampleTemplateFolder identifier. </param>
        /// <param name="sampleTemplateId"> SampleTemplate identifier. </param>
        Task AddToFolderAsync(int folderId, int sampleTemplateId);

        /// <summary>
        /// Deletes a sample template folder.
        /// </summary>
        /// <param name="folderId"> Sample template folder identifier. </param>
        Task DeleteAsync(int folderId);

        /// <summary>
        /// Gets all non-deleted sample template folders.
        /// </summary>
        /// <returns> All non-deleted sample template folders. </returns>
        Task<IEnumerable<SampleTemplateFolder>> GetActiveAsync();

        /// <summary>
        /// Gets a sample template folder.
        /// </summary>
        /// <param name="folderId"> Sample template folder identifier. </param>
        /// <returns> Object representing the sample template folder. </returns>
        Task<SampleTemplateFolder> GetAsync(int folderId);

        /// <summary>
        /// Gets a sample template folder by its name.
        /// </summary>
        /// <param name="name"> The name of the sample template folder. </param>
        /// <returns> Object representing the sample template folder. </returns>
        Task<SampleTemplateFolder> GetByNameAsync(string name);

        /// <summary>
        /// Removes the given sample template from the given folder.
        /// </summary>
        /// <param name="folderId"> SampleTemplateFolder identifier. </param>
        /// <param name="sampleTemplateId"> SampleTemplate identifier. </param>
        Task RemoveFromFolderAsync(int folderId, int sampleTemplateId);

        /// <summary>
        /// Saves a sample template folder.
        /// </summary>
        /// <param name="folder"> The sample template folder. </param>
        /// <param name="userPrincipalities"> Identifiers for the user attempting to save the folder. </param>
        /// <returns> Integer value of SampleTemplateFolderID. </returns>
        Task<int> SaveAsync(SampleTemplateFolder folder, UserPrincipalities userPrincipalities);
   }
}
