/*
 * Creates, reads and updates a user's personal settings in GatewayContext, each on the thread pool
 * via AsyncHelper. Creation stores only the user id and audit fields. Reading maps the entity to
 * the domain UserPersonalSettings with AutoMapper. Updating passes every domain field to one
 * context call.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.DAL.Gateway.Entities;
using RENBEBEX.DAL.Gateway.Entities.Users;

namespace RENBEBEX.DAL.Gateway.Repositories.Users
{
    public class UserPersonalSettingsRepository : BaseRepository, IUserPersonalSettingsRepository
    {
        private readonly IMapper _mapper;

        public UserPersonalSettingsRepository(Lazy<GatewayContext> lazyContext, IMapper mapper): base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task CreateAsync(Guid userId, UpdateParameters actingUser)
        {
            return AsyncHelper.Async(() =>
            {
                // Only the key and audit columns are set here, and the other settings are left
                // unset.
                tblUserPersonalSetting userPersonalSetting = new()
                {
                    UserID = userId,
                    uUpdateUserID = actingUser.UserId,
                    dtUpdateDate = DateTime.UtcNow
                };
                Context.tblUserPersonalSettings.Add(userPersonalSetting);
                // SaveChanges runs inside the task, so the insert finishes, or throws, when the
                // returned task does.
                Context.SaveChanges();
            });
        }

        public Task<UserPersonalSettings> GetAsync(UpdateParameters updateParameters)
        {
            return AsyncHelper.Async(() =>
            {
                // The lookup uses the user id from updateParameters. FirstOrDefault yields null
                // when that user has no settings row, and that null is handed to the mapper.
                tblUserPersonalSetting user = Context.tblUserPersonalSettings.FirstOrDefault(x => x.UserID == updateParameters.UserId);
                return _mapper.Map<UserPersonalSettings>(user);
            });
        }

        public Task UpdateAsync(UserPersonalSettings profile, UpdateParameters updateParameters)
        {
            return AsyncHelper.Async(() =>
            {
                // Enum settings are passed as their integer values. HomePage may be null and stays
                // null, while UpdateOnGroupSave always carries a value.
                Context.UpdateUserPersonalSettings(
                    profile.UserId,
                    profile.NewsDateCaughtUpTo,
                    profile.CurrentDatabaseId,
                    (int?)profile.HomePage,
                    (int)profile.UpdateOnGroupSave,
                    profile.IsSSOValid,
                    profile.Site,
                    profile.MDEShowSampleTypeColumn,
                    profile.MDEShowAllVariables,
                    profile.MDEShowSampleReferences,
                    profile.MDEShowTimeColumn,
                    profile.DefaultDashboardId,
                    profile.Culture, updateParameters);
            });
        }
    }
}
