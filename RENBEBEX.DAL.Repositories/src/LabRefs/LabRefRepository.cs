/*
 * Reads and writes lab references through the data context. Each method wraps one synchronous
 * context call in a Task through AsyncHelper.Async. The read methods pass the context result
 * through AutoMapper to get domain types. Calls that change data pass the acting user's ID from
 * GetUpdateDesktopUserId.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.LabReferences;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.LabRefs;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.LabRefs
{
    public class LabRefRepository : BaseRepository, ILabRefRepository
    {
        /// <summary>
        /// Converts context results into LabReference, KeyValuePair and AssociatedObject values.
        /// </summary>
        private readonly IMapper _mapper;

        public LabRefRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<LabReference> GetAsync(int labRefId)
        {
            return AsyncHelper.Async(() => 
            { 
                var result = Context.GetLabRefById(labRefId);
                return _mapper.Map<LabReference>(result);
            });
        }

        public Task<LabReference> GetByReferenceAsync(string labRef)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetLabRefByLabRef(labRef);
                return _mapper.Map<LabReference>(result);
            });
        }

        /// <summary>
        /// Returns the integer that CheckCreateLabRef produces for this reference, recorded against
        /// the acting user.
        /// </summary>
        public Task<int> CheckAndCreateAsync(string labRef, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.CheckCreateLabRef(labRef, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        /// <summary>
        /// The search string and result limit go unchanged to the context call, and the mapped
        /// result is a sequence of integer and string pairs.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetByPartialReferenceAsync(string searchString, int maxResults)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetLabRefByPartialReference(searchString, maxResults);
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(result);
            });
        }

        /// <summary>
        /// The context's nullable result is returned unchanged.
        /// </summary>
        public Task<int?> GetIdByLabReferenceAsync(string labRef)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.GetIdByLabReference(labRef);
            });
        }

        public Task UpdateAsync(LabReference labRef, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // User-defined values are sent as five positional arguments, one for each key from
                // 1 to 5, so entries with other keys are not sent and a missing or null value
                // becomes an empty string. For example, KeyValuePair entries {1: "A", 3: "C"} send
                // "A", "", "C", "", "".
                Context.SaveLabReference(labRef.Id, labRef.LabRef, userPrincipalities.GetUpdateDesktopUserId(), 
                    labRef.SamplePointId, labRef.DataSourceId, labRef.SampleTemplateId, labRef.IsAnalysed, 
                    labRef.AnalysisDate, labRef.SampleTypeId, labRef.ReceivedDate, labRef.IsReported, 
                    labRef.Comment, labRef.TestMethod, labRef.Matrix, labRef.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value ?? string.Empty, labRef.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value ?? string.Empty, 
                    labRef.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value ?? string.Empty, labRef.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value ?? string.Empty, 
                    labRef.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value ?? string.Empty);

                return;
            });
        }

        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int sampleId)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetLabReferenceAssociations(sampleId);
                return _mapper.Map<IEnumerable<AssociatedObject>>(result);
            });
        }

        public Task ResolveAsync(UserPrincipalities userPrincipalities, string originalReference, string newReference)
        {
            // Delegates to the overload below with a batch ID of 0.
            return ResolveAsync(userPrincipalities, originalReference, newReference, 0);
        }

        public Task ResolveAsync(UserPrincipalities userPrincipalities, string originalReference, string newReference, int batchId)
        {
            return AsyncHelper.Async(() =>
            {
                // The context takes the batch ID before the new reference, which is a different
                // order from this method's parameters.
                Context.ResolveLabReference(userPrincipalities.GetUpdateDesktopUserId(), originalReference, batchId, newReference);
                return;
            });
        }
    }
}
