/*
 * Works on thresholds through stored-procedure style calls on the shared context, with the History
 * part of this partial class alongside. Each method wraps one context call in AsyncHelper.Async.
 * Reads pass the raw result through AutoMapper into domain types. Writes pass the threshold id
 * plus the updating desktop user taken from UserPrincipalities. Saving returns the int that
 * SaveThreshold produces.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;

namespace RENBEBEX.DAL.Repositories.Thresholds
{
    public partial class ThresholdRepository : BaseRepository, IThresholdRepository
    {
        /// <summary>
        /// Injected AutoMapper instance. GetHistoryAsync in the History part also uses it, so every
        /// read in this class maps through the same configuration.
        /// </summary>
        private readonly IMapper _mapper;

        public ThresholdRepository(
            Lazy<DataDBContext> lazyContext,
            IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<Threshold> GetByIdAsync(int id) =>
            AsyncHelper.Async(() =>
            {
                var result = Context.GetThreshold(id);
                return _mapper.Map<Threshold>(result);
            });

        public Task ConvertToComplexAsync(int thresholdId) =>
            AsyncHelper.Async(() =>
            {
                Context.ConvertThresholdToComplex(thresholdId);
            });

        /// <summary>
        /// Trims the name first, so " Pumps " finds a stored "Pumps". A null name throws on Trim.
        /// When nothing matches, FirstOrDefault gives null, and that null is what gets mapped.
        /// </summary>
        public Task<Threshold> GetByNameAsync(string name) =>
            AsyncHelper.Async(() =>
            {
                name = name.Trim();
                // The match is an equality test on sName after trimming, so any other difference
                // in spacing inside the name is not ignored.
                var result = Context.Thresholds.FirstOrDefault(x => x.sName == name);
                return _mapper.Map<Threshold>(result);
            });

        public Task<IEnumerable<Threshold>> GetAllAsync() =>
            AsyncHelper.Async(() =>
            {
                var result = Context.GetThresholds(null);
                return _mapper.Map<IEnumerable<Threshold>>(result);
            });

        public Task CheckBatchForBreachesAsync(int batchId) =>
            AsyncHelper.Async(() =>
            {
                Context.CheckBatchForThresholdBreaches(batchId);
            });

        public Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync(UserPrincipalities userPrincipalities) =>
            AsyncHelper.Async(() =>
            {
                // The context receives four values derived from the caller: user id, the role name
                // for this context's DatabaseId, the user group ids and the desktop user id. The
                // returned pairs are mapped straight through.
                var result = Context.GetDeletedThresholds(userPrincipalities.GetUserId(), userPrincipalities.GetRole(Context.DatabaseId).RoleName, userPrincipalities.GetUserGroupIds(), userPrincipalities.GetDesktopUserId());
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(result);
            });

        /// <summary>
        /// The threshold's id, name, comment and each All* flag are passed as they are. The only
        /// user value is the updating desktop user id. The int result of SaveThreshold is what the
        /// task yields.
        /// </summary>
        public Task<int> SaveAsync(UserPrincipalities userPrincipalities, Threshold threshold) =>
            AsyncHelper.Async(() =>
                Context.SaveThreshold(
                    threshold.Id,
                    threshold.Name,
                    userPrincipalities.GetUpdateDesktopUserId(),
                    threshold.Comment,
                    threshold.AllVariables,
                    threshold.AllSamplePoints,
                    threshold.AllDataSources,
                    threshold.AllSampleTypes,
                    threshold.AllDataQualifiers)
            );

        /// <summary>
        /// Delete and Restore take the same arguments, the threshold id and the updating desktop
        /// user id, so they form a matching pair of calls.
        /// </summary>
        public Task DeleteAsync(UserPrincipalities userPrincipalities, int thresholdId) =>
            AsyncHelper.Async(() =>
            {
                Context.DeleteThreshold(thresholdId, userPrincipalities.GetUpdateDesktopUserId());
            });

        public Task RestoreAsync(UserPrincipalities userPrincipalities, int thresholdId) =>
            AsyncHelper.Async(() =>
            {
                Context.RestoreThreshold(thresholdId, userPrincipalities.GetUpdateDesktopUserId());
            });

        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int thresholdId) =>
            AsyncHelper.Async(() =>
            {
                var result = Context.GetThresholdAssociations(thresholdId);
                return _mapper.Map<IEnumerable<AssociatedObject>>(result);
            });

        public Task CheckForBreachesAsync(int thresholdId) =>
            AsyncHelper.Async(() => Context.ThresholdCheckForBreaches(thresholdId, 0));
    }
}
