/*
 * Writes and reads the object audit log through stored procedures on the shared context. AddAsync
 * records one entry, GetActiveObjectTypesAsync lists the active object types as id and name pairs,
 * and GetLogPagedAsync returns one page of entries. Several related object types are stored under
 * their own ids but presented under a single parent type. The paged read therefore widens a parent
 * filter into all of its member ids and then relabels each returned row with the parent id.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.ObjectLog;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.DAL.Results.Objects;

namespace RENBEBEX.DAL.Repositories.Objects
{
    public class ObjectLogRepository : BaseRepository, IObjectLogRepository
    {
        // Using randomly chosen large number that would never be used in the object type table
        private const int _specificCalculationType = 88;
        private readonly IMapper _mapper;

        public ObjectLogRepository(Lazy<DataDBContext> lazyContent, IMapper mapper) : base(lazyContent)
        {
            _mapper = mapper;
        }

        public Task AddAsync(ObjectType objectType, long objectId, LogEntryType logEntryType, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // LogEntryType.None is skipped: no row is written, and the returned task still
                // completes normally.
                if (logEntryType != LogEntryType.None)
                {
                    Context.AddObjectLog((int)objectType, objectId, (int)logEntryType, userPrincipalities.GetUpdateDesktopUserId());
                }
            });
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetActiveObjectTypesAsync()
        {
            return AsyncHelper.Async(() =>
            {
                // Rows of type 88 are dropped, so that id is never offered as a choice. Its
                // entries are reached by filtering on Calculation in GetLogPagedAsync.
                var results = Context.GetObjectAuditActiveTypes()
                .Where(x => x.lObjectTypeID != _specificCalculationType);

                // Automapper couldn't handle converting a single result back to IEnumerable as it kept duplicating the key
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(results);
            });
        }

        /// <summary>
        /// The date range, startRow and endRow go straight to the audit log query, and logEntryType
        /// is sent as a nullable integer.
        /// </summary>
        public Task<ObjectAuditLogPage> GetLogPagedAsync(DateTime startDate, DateTime endDate, ObjectType? objectType, LogEntryType? logEntryType, int? userId, long startRow, long endRow)
        {
            return AsyncHelper.Async(() =>
            {
                IEnumerable<int> objectTypeIds;

                // Widens a parent filter into the ids stored under it. For example, choosing
                // Location queries both Location and LocationGroup rows, and choosing Calculation
                // also includes type 88.
                if (objectType == ObjectType.Calculation)
                {
                    objectTypeIds = [(int)ObjectType.Calculation, _specificCalculationType];
                }
                else if (objectType == ObjectType.SamplingPlan)
                {
                    objectTypeIds = [(int)ObjectType.SamplingPlan, (int)ObjectType.FixedSample, (int)ObjectType.SampleSpacing, (int)ObjectType.VariableSample];
                }
                else if (objectType == ObjectType.StatisticalInstance)
                {
                    objectTypeIds = [(int)ObjectType.StatisticalInstance, (int)ObjectType.StatisticalGroup];
                }
                else if (objectType == ObjectType.Location)
                {
                    objectTypeIds = [(int)ObjectType.Location, (int)ObjectType.LocationGroup];
                }
                else
                {
                    // if a single reference type convert into a collection
                    objectTypeIds = [(int)(objectType ?? 0)];
                }

                var results = Context.GetObjectAuditLog(startDate, endDate, objectTypeIds, (int?)logEntryType, userId, startRow, endRow);

                // Convert statistics instance/group back to statistics
                foreach (var result in results)
                {
                    // Switch into a compare to group type
                    // As we are converting them together
                    switch (result.lObjectTypeId)
                    {
                        // Relabels each row with its parent type, so the caller sees the same ids
                        // it filters by. Types not listed keep their stored id.
                        case (int)ObjectType.StatisticalGroup:
                            result.lObjectTypeId = (int)ObjectType.StatisticalInstance;
                            break;

                        case (int)ObjectType.LocationGroup:
                            result.lObjectTypeId = (int)ObjectType.Location;
                            break;

                        case 8:
                        case 97:
                        case 156:
                            // Reference Sampling Plans, Fixed Interval and Variable Intervals are sample plans now
                            result.lObjectTypeId = (int)ObjectType.SamplingPlan;
                            break;

                        case _specificCalculationType:
                            result.lObjectTypeId = (int)ObjectType.Calculation;
                            break;
                    }
                }

                // LastRow is read from the first row only. With no rows it is null.
                var lastRow = results.FirstOrDefault()?.LastRow;

                return new ObjectAuditLogPage
                {
                    Data = _mapper.Map<IEnumerable<ObjectAuditLog>>(results),
                    LastRow = lastRow
                };
            });
        }
    }
}
