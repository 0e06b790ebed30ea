/*
 * Declares async recording of a sign-in for a user id and retrieval of that user's sign-in
 * records.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;

public interface IUserSignInRepository
{
    Task CreateAsync(Guid userId);
    Task<IEnumerable<UserSignIn>> GetAsync(Guid userId);
}
