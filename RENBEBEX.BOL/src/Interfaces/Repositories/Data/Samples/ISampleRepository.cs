/*
 * Asynchronous contract for samples, which are looked up by id, by reference or by partial
 * reference, and are created, updated, deleted and re-referenced. Every write except
 * ResyncImportDataAsync takes the acting user's principalities.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Samples;

public interface ISampleRepository
{
    /// <summary>
    /// Takes a sample reference string rather than a Sample object, and returns an int.
    /// </summary>
    Task<int> CheckAndCreateAsync(string sampleReference, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    /// <summary>
    /// importDataId is a long while sampleId is an int.
    /// </summary>
    Task ResyncImportDataAsync(int sampleId, long importDataId);

    Task DeleteAsync(int id, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task<RENBEBEX.BOL.Domain.Samples.Sample> GetAsync(int id);

    Task<RENBEBEX.BOL.Domain.Samples.Sample> GetBySampleReferenceAsync(string sampleReference);

    Task<string> GenerateReferenceAsync();

    Task UpdateAsync(RENBEBEX.BOL.Domain.Samples.Sample sample, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    /// <summary>
    /// Takes a partial reference and a caller-chosen maxResults, and returns id and string pairs.
    /// </summary>
    Task<IEnumerable<KeyValuePair<int, string>>> GetByPartialSampleReferenceAsync(string searchString, int maxResults);

    /// <summary>
    /// Both ResolveAsync overloads take an original and a new reference; the second also takes a
    /// batch id.
    /// </summary>
    Task ResolveAsync(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities, string originalReference, string newReference);

    Task ResolveAsync(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities, string originalReference, string newReference, int batchId);

    Task<IEnumerable<RENBEBEX.BOL.Domain.Infrastructure.AssociatedObject>> GetAssociationsAsync(int sampleId);
}
