using AutoMapper;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.DAL.Results.SamplePoints;


namespace RENBEBEX.DAL.Repositories.SamplePoints
{
    /// <summary>
    /// SamplePointLithology repository
    /// </summary>
    /// <seealso cref="BaseRepository" />
    /// <seealso cref="ISamplePointLithologyRepository" />
    public class SamplePointLithologyRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
         : BaseRepository(lazyContext), ISamplePointLithologyRepository
    {
        /// <summary>
        /// Shared mapper that turns lithology rows into SamplePointLogItem objects.
        /// </summary>
        private readonly IMapper _mapper = mapper;
        /// <summary>
        /// Gets for asynchronous.
        /// </summary>
        /// <param name="samplePointId">The sample point identifier.</param>
        /// <returns>
        /// List of Lithologies for sample point
        /// </returns>
        public Task<IEnumerable<SamplePointLogItem>> GetForAsync(int samplePointId) => AsyncHelper.Async(() =>
        {
            // Each returned row becomes one SamplePointLogItem log entry.
            var results = Context.GetSamplePointLithology(samplePointId);
            return _mapper.Map<IEnumerable<SamplePointLogItem>>(results);
        });



        /// <summary>
        /// Adds for asynchronous.
        /// </summary>
        /// <param name="samplePointId">The sample point identifier.</param>
        /// <param name="lithology">The lithology.</param>
        public Task AddForAsync(int samplePointId, SamplePointLogItem lithology) => AsyncHelper.Async(() =>
        {
            // Adds one entry per call. User-defined values are looked up by keys 1 to 5; a missing
            // key yields the pair's default, so its Value is the default for its type.
            Context.AddSamplePointLithology(
                    samplePointId,
                    lithology.DepthFrom,
                    lithology.DepthTo,
                    lithology.Code,
                    lithology.Description,
                    lithology.SurveyDate,
                    lithology.Surveyor,
                    lithology.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value,
                    lithology.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value,
                    lithology.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value,
                    lithology.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value,
                    lithology.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value);
        });

        /// <summary>
        /// Removes all for sample point asynchronous.
        /// </summary>
        /// <param name="samplePointId">The sample point identifier.</param>
        public Task RemoveAllForAsync(int samplePointId) => AsyncHelper.Async(() =>
        {
            // Removes every lithology entry for the sample point. Combined with AddForAsync, a
            // caller can replace the whole log by clearing it first and then adding each entry
            // again.
            Context.RemoveAllSamplePointLithology(samplePointId);
        });

    }
}
