/*
 * Adds, reads and clears the exclusions attached to a visit record through calls on the lazily
 * created data context. AsyncHelper.Async wraps each call in a Task. Reads are mapped to
 * ExcludedObject with the injected AutoMapper instance. Writes split the excluded id into separate
 * arguments by object type.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules {
    public class VisitRecordVariableSuiteExclusionRepository : BaseRepository, IVisitRecordVariableSuiteExclusionRepository {
        private readonly IMapper _mapper;

        public VisitRecordVariableSuiteExclusionRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext) {
            this._mapper = mapper;
        }

        /// <summary>
        /// The excluded id goes into the environmental data type argument or the sample point
        /// argument, depending on ExcludedObjectType. The other argument is null, and both are null
        /// for any other type.
        /// </summary>
        public Task AddAsync(int visitRecordId, ExcludedObject exclusion) {
            return AsyncHelper.Async(() => this.Context.AddVisitRecordVariableSuiteExclusion(
                visitRecordId,
                exclusion.ExcludedObjectType == BOL.Domain.Enums.Objects.ObjectType.EnvironmentalDataType ? exclusion.ExcludedObjectId : null,
                exclusion.ExcludedObjectType == BOL.Domain.Enums.Objects.ObjectType.SamplePoint ? exclusion.ExcludedObjectId : null,
                exclusion.ObjectId,
                exclusion.CopyFromSamplePoint
            ));
        }

        /// <summary>
        /// Fetches the result rows for the visit record and maps the whole sequence in one Map
        /// call.
        /// </summary>
        public Task<IEnumerable<ExcludedObject>> GetForAsync(int visitRecordId) {
            return AsyncHelper.Async(() => {
                IEnumerable<DAL.Results.MonitoringSchedules.VisitRecordVariableSuiteExclusionResult> results = Context.GetVisitRecordVariableSuiteExclusions(visitRecordId);
                return _mapper.Map<IEnumerable<ExcludedObject>>(results);
            });
        }

        /// <summary>
        /// Clears every exclusion of the visit record in a single context call.
        /// </summary>
        public Task RemoveAllAsync(int visitRecordId) {
            return AsyncHelper.Async(() => this.Context.RemoveVisitRecordVariableSuiteExclusions(visitRecordId));
        }
    }
}
