/*
 * Async contract for sample types: add, update, read by id, list all as filtered items, list per
 * user as id and name pairs, and check a name for duplicates.
 */
using RENBEBEX.BOL.Domain.SampleTypes;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.SampleTypes;

public interface ISampleTypeManager
{
    Task<int> AddAsync(SampleType sampleType, UserPrincipalities userPrincipalities);

    /// <summary>
    /// Returns only int and string pairs, not full SampleType objects.
    /// </summary>
    Task<IEnumerable<KeyValuePair<int, string>>> GetForUserAsync(UserPrincipalities userPrincipalities);

    Task<IEnumerable<FilteredSampleType>> GetAllAsync();

    Task<SampleType> GetAsync(int sampleTypeId);

    /// <summary>
    /// The isNoSampleType flag appears only on update, not on add.
    /// </summary>
    Task<int> UpdateAsync(SampleType sampleType, bool isNoSampleType, UserPrincipalities userPrincipalities);
    
    /// <summary>
    /// Passes the sample type's own id with the name and returns a DuplicateEntity.
    /// </summary>
    Task<ClientData.DuplicateEntity> ValidateNameAsync(string name, int sampleTypeId);
}
