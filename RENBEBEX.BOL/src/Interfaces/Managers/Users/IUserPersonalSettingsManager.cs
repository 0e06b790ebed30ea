/*
 * Declares create, read and update for a user's personal settings, each scoped by an
 * UpdateParameters value; only CreateAsync also takes a user id.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL.Gateway.Entities;

namespace RENBEBEX.BOL.Interfaces.Managers.Users
{
    public interface IUserPersonalSettingsManager
    {
        Task CreateAsync(Guid userId, UpdateParameters updateParameters);

        Task<UserPersonalSettings> GetAsync(UpdateParameters updateParameters);

        Task UpdateAsync(UserPersonalSettings profile, UpdateParameters updateParameters);
    }
}
