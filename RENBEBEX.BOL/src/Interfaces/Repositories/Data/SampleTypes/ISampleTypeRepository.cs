/*
 * Declares the asynchronous data-access contract for sample types. It covers adding and updating
 * them with the acting user's principalities, and reading them in several shapes: ClientData,
 * filtered, field, Qac and ordered items. It also links sample types to selections and checks
 * names and resolutions. Each member returns a Task, so callers await the result.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTypes;

public interface ISampleTypeRepository
{
    /// <summary>
    /// Takes the acting user's principalities alongside the domain object and hands back an int
    /// through the task, the same shape as UpdateAsync.
    /// </summary>
    Task<int> AddAsync(RENBEBEX.BOL.Domain.SampleTypes.SampleType sampleType, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task<IEnumerable<RENBEBEX.BOL.ClientData.SitesSamplePoints.SampleType>> GetAllAsync();

    Task<IEnumerable<RENBEBEX.BOL.Domain.SampleTypes.FilteredSampleType>> GetSampleTypesAsync();

    Task<IEnumerable<KeyValuePair<int, string>>> GetForUserAsync(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task<RENBEBEX.BOL.Domain.SampleTypes.FieldSampleType> GetSampleTypeForFieldByIdAsync(int sampleTypeId);

    Task<IEnumerable<RENBEBEX.BOL.Domain.SampleTypes.QacSampleType>> GetQaQcSampleTypesAsync();

    /// <summary>
    /// Overloads the parameterless GetSampleTypesAsync by taking a visit id, and returns
    /// FieldSampleType items rather than FilteredSampleType items.
    /// </summary>
    Task<IEnumerable<RENBEBEX.BOL.Domain.SampleTypes.FieldSampleType>> GetSampleTypesAsync(int visitId);

    Task<IEnumerable<RENBEBEX.BOL.Domain.Objects.OrderedItem>> GetForSelectionAsync(int selectionId);

    /// <summary>
    /// All three ResolveAsync overloads share the principalities, the name and a nullable
    /// sampleTypeId, so a call may pass no id. The other two add a batch id, or a sample reference,
    /// sample point id and lab reference.
    /// </summary>
    Task ResolveAsync(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities, string name, int? sampleTypeId);

    Task ResolveAsync(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities, string name, int? sampleTypeId, int batchId);

    Task ResolveAsync(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities, string name, int? sampleTypeId, string sampleReference, int samplePointId, string labReference);

    Task<RENBEBEX.BOL.Domain.SampleTypes.SampleType> GetAsync(int sampleTypeId);

    /// <summary>
    /// Takes the whole set of ids for one selection in a single call, with clearExisting chosen by
    /// the caller.
    /// </summary>
    Task SaveForSelectionAsync(int selectionId, IEnumerable<int> sampleTypeIds, bool clearExisting, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task<IEnumerable<RENBEBEX.BOL.Domain.SampleTypes.FieldSampleType>> GetSampleTypesWithoutQacTypesAsync();

    Task<int> UpdateAsync(RENBEBEX.BOL.Domain.SampleTypes.SampleType sampleType, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    /// <summary>
    /// autoImportId is nullable here but sampleTypeId is not, so callers always supply a sample
    /// type id; the result is a DuplicateEntity rather than a bool.
    /// </summary>
    Task<RENBEBEX.BOL.ClientData.DuplicateEntity> ValidateNameAsync(string name, int? autoImportId, int sampleTypeId);

    Task<bool> ValidateResolutionAsync(string name);

    Task<IEnumerable<KeyValuePair<int, string>>> GetInSelectionAsync(int selectionId);
}
