/*
 * Reads and writes aggregate calculation definitions through procedure-style methods on the lazily
 * created data context, and wraps each synchronous call in AsyncHelper.Async so that callers get a
 * Task. AutoMapper turns context results into list items and the Aggregate domain object. Adding
 * and updating both go through the same SaveAggregate call: id 0 for a new record, or the
 * aggregate's own Id for an existing one. Deleting and restoring share RemoveAggregate and differ
 * only in the final flag, and the favourites and duplicate-name code both use the "AGGRE" key
 * prefix. Frequencies arrive as flat rows and are grouped here into one AggregateFrequency per
 * frequency id, each with its start options.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

using AutoMapper;

using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.DAL.Enums;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    /// <summary>
    /// AggregateRepository
    /// </summary>
    public class AggregateRepository : BaseRepository, IAggregateRepository
    {
        #region Constructors        

        /// <summary>
        /// The mapper
        /// </summary>
        private readonly IMapper _mapper;

        /// <summary>
        /// The default date
        /// </summary>
        private static DateTime _defaultDate = new DateTime(1899, 12, 30);

        /// <summary>
        /// Initializes a new instance of the <see cref="AggregateRepository"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="mapper">The mapper.</param>
        public AggregateRepository(System.Lazy<DataDBContext> context, IMapper mapper) : base(context)
        {
            // The mapper is kept for GetAllAsync and GetAsync, which are the only methods that map
            // context results through AutoMapper.
            _mapper = mapper;
        }
        #endregion

        #region Methods        

        /// <summary>
        /// Gets all as an asynchronous operation.
        /// </summary>
        /// <param name="excludeInactive">if set to <c>true</c> [exclude inactive].</param>
        public Task<IEnumerable<CalculationListItem>> GetAllAsync(bool excludeInactive)
        {
            return AsyncHelper.Async(() =>
            {
                // The excludeInactive flag goes straight to the context call, so any filtering of
                // inactive aggregates happens there and not in this class.
                var results = Context.GetAggregates(excludeInactive);

                return _mapper.Map<IEnumerable<CalculationListItem>>(results);
            });
        }

        /// <summary>
        /// Gets all deleted as an asynchronous operation.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync()
        {
            // Each deleted aggregate becomes an id/name pair, and nothing else about the row is
            // kept. Select is deferred, so the projection runs when the caller enumerates the
            // result, not inside the task.
            return AsyncHelper.Async(() => Context.GetDeletedAggregates().Select(x => new KeyValuePair<int, string>(x.lAggregateId, x.Name)));
        }

        /// <summary>
        /// Get this instance.
        /// </summary>
        /// <param name="aggregateId">Aggregate Id.</param>
        public Task<Aggregate> GetAsync(int aggregateId)
        {
            return AsyncHelper.Async(() =>
            {
                // The aggregate is read by id and then mapped to the domain type in the next step.
                var result = Context.GetAggregate(aggregateId);

                return _mapper.Map<Aggregate>(result);
            });
        }

        /// <summary>
        /// Add as an asynchronous operation.
        /// </summary>
        /// <param name="aggregate">Aggregate.</param>
        /// <param name="frequency">The frequency.</param>
        /// <param name="userPrincipalities">The user principalities.</param>
        /// <returns>
        /// Returns the identity of the inserted record.
        /// </returns>
        public Task<int> AddAsync(Aggregate aggregate, byte frequency, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The id argument 0 makes SaveAggregate create a new record, and its return value
                // is the identity that AddAsync passes back. Nullable inputs are flattened to
                // plain values: a missing cycle date becomes _defaultDate, other missing numbers
                // become 0, and a null Description becomes an empty string. Cycle is cast to int,
                // and the acting user comes from GetUpdateDesktopUserId.
                var id = Context.SaveAggregate(0,
                    aggregate.Name,
                    aggregate.Function.GetValueOrDefault(),
                    aggregate.CycleDateFrom.HasValue ? aggregate.CycleDateFrom.GetValueOrDefault() : _defaultDate,
                    aggregate.CycleDateTo.HasValue ? aggregate.CycleDateTo.GetValueOrDefault() : _defaultDate,
                    frequency,
                    aggregate.VariableId.GetValueOrDefault(),
                    aggregate.TargetVariableId.GetValueOrDefault(),
                    (int)aggregate.Cycle.GetValueOrDefault(),
                    aggregate.CycleFrom.GetValueOrDefault(),
                    aggregate.CycleTo.GetValueOrDefault(),
                    aggregate.IsActive,
                    aggregate.TargetDataSourceId.GetValueOrDefault(),
                    userPrincipalities.GetUpdateDesktopUserId(),
                    aggregate.Description ?? string.Empty,
                    aggregate.SaveOption.GetValueOrDefault(),
                    aggregate.HistoryOption.GetValueOrDefault(),
                    aggregate.DecimalPlaces,
                    aggregate.Value.GetValueOrDefault(),
                    aggregate.TargetSampleTypeId,
                    aggregate.IncludeAllSampleTypes,
                    aggregate.IncludeAllDataSources
                    );

                return id;
            });
        }

        /// <summary>
        /// Update as an asynchronous operation.
        /// </summary>
        /// <param name="aggregate">Aggregate.</param>
        /// <param name="frequency">The frequency.</param>
        /// <param name="userPrincipalities">The user principalities.</param>
        public Task UpdateAsync(Aggregate aggregate, byte frequency, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The argument order is the same as in AddAsync, but aggregate.Id is passed, so
                // the existing aggregate is saved over. The ?? operators give the same defaults as
                // GetValueOrDefault in AddAsync (_defaultDate for dates, 0 for CycleFrom and
                // CycleTo). Both save paths must be kept in line with the SaveAggregate parameter
                // list.
                var id = Context.SaveAggregate(aggregate.Id,
                    aggregate.Name,
                    aggregate.Function.GetValueOrDefault(),
                    aggregate.CycleDateFrom ?? _defaultDate,
                    aggregate.CycleDateTo ?? _defaultDate,
                    frequency,
                    aggregate.VariableId.GetValueOrDefault(),
                    aggregate.TargetVariableId.GetValueOrDefault(),
                    (int)aggregate.Cycle.GetValueOrDefault(),
                    aggregate.CycleFrom ?? 0,
                    aggregate.CycleTo ?? 0,
                    aggregate.IsActive,
                    aggregate.TargetDataSourceId.GetValueOrDefault(),
                    userPrincipalities.GetUpdateDesktopUserId(),
                    aggregate.Description ?? string.Empty,
                    aggregate.SaveOption.GetValueOrDefault(),
                    aggregate.HistoryOption.GetValueOrDefault(),
                    aggregate.DecimalPlaces,
                    aggregate.Value.GetValueOrDefault(),
                    aggregate.TargetSampleTypeId,
                    aggregate.IncludeAllSampleTypes,
                    aggregate.IncludeAllDataSources
                    );

                // The lambda returns the saved id, but the method is typed as a plain Task, so
                // callers cannot read that value.
                return id;
            });
        }

        /// <summary>
        /// Deletes the specified id.
        /// </summary>
        /// <param name="aggregateId">The aggregate identifier.</param>
        /// <param name="userPrincipalities">The user principalities.</param>
        public Task DeleteAsync(int aggregateId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // The last argument is 1 here and 0 in RestoreAsync, so this one context call
                // serves both to delete and to restore an aggregate.
                Context.RemoveAggregate(aggregateId, userPrincipalities.GetUpdateDesktopUserId(), 1);
                // Favourites are keyed by the "AGGRE" type code plus the id. This step runs after
                // the removal, and RestoreAsync does not add the aggregate back to favourites.
                Context.RemoveFromFavourites("AGGRE", aggregateId);
            });
        }

        /// <summary>
        /// Restores the specified id.
        /// </summary>
        /// <param name="aggregateId">The aggregate id.</param>
        /// <param name="userPrincipalities">The user principalities.</param>
        public Task RestoreAsync(int aggregateId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // Passing 0 in place of the 1 used by DeleteAsync reverses the deletion for the
                // given user.
                Context.RemoveAggregate(aggregateId, userPrincipalities.GetUpdateDesktopUserId(), 0);
            });
        }

        /// <summary>
        /// Gets the duplicate by name asynchronous.
        /// </summary>
        /// <param name="name">The name.</param>
        public Task<DuplicateEntity> GetDuplicateByNameAsync(string name)
        {
            return AsyncHelper.Async(() =>
            {
                // Only name matches whose key starts with CLCGE or AGGRE are kept, compared
                // case-insensitively, and the text after the first five characters is parsed as
                // the id (for example "AGGRE42" gives 42). A key whose remaining text is not an
                // integer throws FormatException. The result is the first match, or null if none
                // match, and both name fields receive sName.
                return Context
                    .sp_CheckForName(name)
                    .Where(x => x.sKey.StartsWith("CLCGE", StringComparison.OrdinalIgnoreCase)
                        || x.sKey.StartsWith("AGGRE", StringComparison.OrdinalIgnoreCase))
                    .Select(x =>
                        new DuplicateEntity
                        {
                            ID = int.Parse(x.sKey.Substring(5), CultureInfo.InvariantCulture),
                            LongName = x.sName,
                            ShortName = x.sName,
                            bDeleted = x.bDeleted
                        })
                    .FirstOrDefault();
            });
        }

        /// <summary>
        /// Gets the frequency asynchronous.
        /// </summary>
        /// <param name="frequencyId">The frequency identifier.</param>
        /// <param name="startId">The start identifier.</param>
        public Task<byte> GetFrequencyAsync(int frequencyId, int? startId)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetAggregateFrequency(frequencyId, startId);

                // If the context finds no frequency for this id and start, the result is 0, not
                // null.
                return result != null ? result.yFreq : (byte)0;
            });
        }

        /// <summary>
        /// Gets the frequencies asynchronous.
        /// </summary>
        public Task<IEnumerable<AggregateFrequency>> GetFrequenciesAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetAggregateFrequencies();

                // Rows arrive one per frequency/start pair, so this list collects each distinct
                // frequency once, in the order it first appears.
                List<AggregateFrequency> frequencies = new List<AggregateFrequency>();

                foreach (var result in results)
                {
                    // The lookup is a linear search of the frequencies built so far, which groups
                    // rows even when a frequency's rows are not next to each other.
                    var frequency = frequencies.FirstOrDefault(f => f.Id == result.lFrequencyId);

                    if (frequency == null)
                    {
                        frequency = new AggregateFrequency { Id = result.lFrequencyId, Name = result.sFrequency };

                        frequencies.Add(frequency);
                    }

                    // A row without a start id still creates its frequency but adds no start. For
                    // example, rows (1,"Daily",none), (2,"Weekly",1), (2,"Weekly",2) give Daily
                    // with no starts and Weekly with two.
                    if (result.lStartId.HasValue)
                    {
                        frequency.Starts.Add(new KeyValuePair<int, string>(result.lStartId.Value, result.sStart));
                    }
                }

                return frequencies.AsEnumerable();
            });
        }
        #endregion
    }
}
