/*
 * Declares async storage for a user's personal settings. A record is created for a user id with
 * the acting user's UpdateParameters, then read and updated through UpdateParameters.
 */
using System;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL.Gateway.Entities;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;

public interface IUserPersonalSettingsRepository
{
    Task CreateAsync(Guid userId, UpdateParameters actingUser);

    Task<UserPersonalSettings> GetAsync(UpdateParameters updateParameters);

    Task UpdateAsync(UserPersonalSettings profile, UpdateParameters updateParameters);
}
