using AutoMapper;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.DAL.Results.SamplePoints;


namespace RENBEBEX.DAL.Repositories.SamplePoints
{
    /// <summary>
    /// SamplePointGroup data and related to SamplePoints repository
    /// </summary>
    /// <seealso cref="BaseRepository" />
    /// <seealso cref="ISamplePointGroupSamplePointRepository" />
    public class SamplePointGroupSamplePointRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
        : BaseRepository(lazyContext), ISamplePointGroupSamplePointRepository
    {
        /// <summary>
        /// Shared mapper used to turn the stored-procedure results into tree nodes.
        /// </summary>
        private readonly IMapper _mapper = mapper;


        /// <summary>
        /// Gets the sample points asynchronous based on the site.
        /// </summary>
        /// <param name="samplePointGroupId">The sample point group identifier.</param>
        /// <param name="siteId">The site identifier.</param>
        public Task<IEnumerable<TreeNodeItem>> GetForAsync(int samplePointGroupId, int siteId) => AsyncHelper.Async(() =>
        {
            // The site id is passed together with the group id, so the returned sample points
            // depend on both.
            var results = Context.GetSamplePointsForSamplePointGroup(samplePointGroupId, siteId);
            return _mapper.Map<IEnumerable<TreeNodeItem>>(results);
        });

        /// <summary>
        /// Adds to the sample point from the sample point group asynchronous.
        /// </summary>
        /// <param name="samplePointId">The sample point identifier.</param>
        /// <param name="samplePointGroupId">The sample point group identifier.</param>
        /// <param name="updateSelections">if set to <c>true</c> [update selections].</param>
        /// <param name="userPrincipalities">The user</param>
        public Task AddSamplePointAsync(int samplePointId, int samplePointGroupId, bool updateSelections, UserPrincipalities userPrincipalities) => AsyncHelper.Async(() =>
        {
            // updateSelections is passed straight through, so the caller decides whether
            // selections containing this group are also changed. The updating desktop user id is
            // recorded with the change.
            Context.AddSamplePointToSamplePointGroup(samplePointId, samplePointGroupId, updateSelections, userPrincipalities.GetUpdateDesktopUserId());
        });

        /// <summary>
        /// Removes from the sample point from the sample point group asynchronous.
        /// </summary>
        /// <param name="samplePointId">The sample point identifier.</param>
        /// <param name="samplePointGroupId">The sample point group identifier.</param>
        /// <param name="updateSelections">if set to <c>true</c> [update selections].</param>
        /// <param name="userPrincipalities">The user</param>
        public Task RemoveSamplePointAsync(int samplePointId, int samplePointGroupId, bool updateSelections, UserPrincipalities userPrincipalities) => AsyncHelper.Async(() =>
        {
            // Mirrors AddSamplePointAsync, with the same updateSelections and user arguments.
            Context.RemoveSamplePointFromSamplePointGroup(samplePointId, samplePointGroupId, updateSelections, userPrincipalities.GetUpdateDesktopUserId());
        });

    }
}
