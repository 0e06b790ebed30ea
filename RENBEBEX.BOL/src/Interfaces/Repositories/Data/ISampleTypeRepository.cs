/*
 * Declares async sample type access using two SampleType classes, one from
 * ClientData.SitesSamplePoints and one from Domain.SampleTypes. They are kept apart by namespace
 * prefixes. FieldSampleType shapes can be listed for a visit, with or without Qac types, or loaded
 * by id.
 */
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.Domain.SampleTypes;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface ISampleTypeRepository
    {
        Task<IEnumerable<ClientData.SitesSamplePoints.SampleType>> GetAllAsync();

        Task<List<BOL.Domain.SampleTypes.SampleType>> GetSampleTypesAsync();

        Task<IEnumerable<KeyValuePair<int, string>>> GetForUserAsync(UserPrincipalities userPrincipalities);

        Task<FieldSampleType> GetSampleTypeForFieldByIdAsync(int sampleTypeId);

        Task<IEnumerable<QacSampleType>> GetQaQcSampleTypesAsync();

        /// <summary>
        /// Overloads the parameterless GetSampleTypesAsync with a visit id and returns
        /// FieldSampleType rather than the domain type.
        /// </summary>
        Task<IEnumerable<FieldSampleType>> GetSampleTypesAsync(int visitId);

        Task<IEnumerable<int>> GetForSelectionAsync(int selectionId);

        Task SaveForSelectionAsync(int selectionId, IEnumerable<int> sampleTypeIds, bool clearExisting);

        Task<IEnumerable<FieldSampleType>> GetSampleTypesWithoutQacTypesAsync();

        Task<BOL.Domain.SampleTypes.SampleType> GetWithVisitDataAsync(int id, int visitId);
    }
}
