/*
 * Async contract for sample template folders: add, edit and delete with principalities, plus reads
 * of active folders and of one folder by name.
 */
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.SampleTemplates;

public interface ISampleTemplateFolderManager
{
    Task AddAsync(SampleTemplateFolder folder, UserPrincipalities userPrincipalities);

    Task DeleteAsync(int folderId, UserPrincipalities userPrincipalities);

    /// <summary>
    /// Updating goes through EditAsync, not UpdateAsync, and takes the whole folder.
    /// </summary>
    Task EditAsync(SampleTemplateFolder folder, UserPrincipalities userPrincipalities);

    /// <summary>
    /// Takes no principalities, so this read is not scoped to a user.
    /// </summary>
    Task<IEnumerable<SampleTemplateFolder>> GetActiveAsync();

    Task<SampleTemplateFolder> GetByNameAsync(string name);
}
