/*
 * Async contract for the lifecycle of sample templates: add, update, archive, delete and restore,
 * each taking the acting user's principalities. Reads return one template by id or name, the
 * archived and deleted lists, field-only templates, and the objects associated with a template.
 */
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.SampleTemplates;

public interface ISampleTemplateManager
{
    /// <summary>
    /// Returns a plain Task, so callers receive no id back from this contract.
    /// </summary>
    Task AddAsync(SampleTemplate sampleTemplate,
                  UserPrincipalities userPrincipalities);

    Task ArchiveAsync(int sampleTemplateId,
                      UserPrincipalities userPrincipalities);

    Task DeleteAsync(int sampleTemplateId,
                     UserPrincipalities userPrincipalities);

    Task<IEnumerable<SampleTemplate>> GetArchivedAsync();

    Task<SampleTemplate> GetByNameAsync(string name);

    Task<SampleTemplate> GetAsync(int sampleTemplateId);

    Task<IEnumerable<SampleTemplate>> GetDeletedAsync();

    /// <summary>
    /// Takes no parameters and returns only the field-only subset.
    /// </summary>
    Task<IEnumerable<SampleTemplate>> GetSampleTemplatesForFieldOnlyAsync();

    Task RestoreAsync(int sampleTemplateId,
                      UserPrincipalities userPrincipalities);

    Task UpdateAsync(SampleTemplate sampleTemplate,
                     UserPrincipalities userPrincipalities);
    
    /// <summary>
    /// Returns AssociatedObject entries for one template id, the same shape the sample point and
    /// sample contracts use.
    /// </summary>
    Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int sampleTemplateId);
}
