/*
 * Async contract for samples: generate a reference, find or create a sample from a reference, read
 * by id or reference, update, delete, search by partial reference and list associations.
 */
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Samples;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Samples;

public interface ISampleManager
{
    /// <summary>
    /// Takes no input and returns the reference as a string.
    /// </summary>
    Task<string> GenerateSampleReferenceAsync();
    
    /// <summary>
    /// Takes a sample reference string and returns an int, not a Sample.
    /// </summary>
    Task<int> CheckAndCreateAsync(string sampleReference, UserPrincipalities userPrincipalities);

    Task DeleteAsync(int sampleId, UserPrincipalities userPrincipalities);

    Task<Sample> GetAsync(int sampleId);

    Task<Sample> GetBySampleReferenceAsync(string sampleReference);

    Task<int> UpdateAsync(Sample sample, UserPrincipalities userPrincipalities);

    /// <summary>
    /// maxResults limits the number of id and reference pairs that come back.
    /// </summary>
    Task<IEnumerable<KeyValuePair<int, string>>> GetByPartialSampleReferenceAsync(string searchString, int maxResults);
    
    Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int sampleId);
}
