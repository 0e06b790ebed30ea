/*
 * Manages gateway user accounts on top of the ASP.NET Core Identity UserManager, adding audit
 * fields, status changes and cleanup across the per-database user tables. Most single-user
 * operations look the account up by id first and quietly do nothing when it is missing;
 * ChangePasswordAsync instead returns a failed result. ParseIdentityResultErrors reduces Identity
 * failures to one short key, which CreateAsync and ChangePasswordAsync return and
 * ResetPasswordAsync throws. Deletion is soft on the Identity side: the row stays with Status set
 * to Deleted, and RestoreUserAsync sets it back to Active. User lists come either from the gateway
 * repository, split by state, or straight from the Identity store.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Users;
using RENBEBEX.DAL.Gateway.Entities.Users;
using RENBEBEX.PrinoNex.Services.Security;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using AspNetUserStatus = RENBEBEX.BOL.Domain.Enums.Objects.Status;

namespace RENBEBEX.PrinoNex.Managers.Users
{
    public class UserManager : IUserManager
    {
        private readonly UserManager<AspNetUser> _identityUserManager;
        private readonly IObjectAccessManager _objectAccessManager;
        private readonly IDatabaseRepository _databaseRepository;
        /// <summary>
        /// Builds a users repository for one database, keyed by the database keys that
        /// ListDatabasesForUser yields.
        /// </summary>
        private readonly Func<int, IUsersRepository> _dataUsersRepositoryFactory;
        private readonly IMapper _mapper;
        private readonly IAppSettings _appSettings;
        private readonly IUserRepository _gatewayUserRepository;
        private readonly IUserSignInRepository _userSignInRepository;

        public UserManager(UserManager<AspNetUser> identityUserManager, IObjectAccessManager objectAccessManager, IDatabaseRepository databaseRepository,
            Func<int, IUsersRepository> dataUsersRepositoryFactory, IUserSignInRepository userSignInRepository, IMapper mapper, IAppSettings appSettings,
            IUserRepository gatewayUserRepository)
        {
            _identityUserManager = identityUserManager;
            _objectAccessManager = objectAccessManager;
            _databaseRepository = databaseRepository;
            _dataUsersRepositoryFactory = dataUsersRepositoryFactory;
            _userSignInRepository = userSignInRepository;
            _mapper = mapper;
            _appSettings = appSettings;
            _gatewayUserRepository = gatewayUserRepository;
        }

        public async Task<ModifyUserResult> CreateAsync(GatewayUser user, string password, UserPrincipalities userPrincipalities)
        {
            // New accounts start Active with the email already confirmed. The audit user id comes
            // from the acting principal, not from the account being created.
            var aspNetUser = new AspNetUser
            {
                Email = user.Email,
                EmailConfirmed = true,
                FirstName = user.FirstName,
                Surname = user.Surname,
                UserName = user.Username,
                Comment = user.Comment,
                UpdateDate = DateTimeOffset.Now,
                UpdateUserId = userPrincipalities.GetUpdateParameters().UserId,
                Status = (int)AspNetUserStatus.Active
            };

            // Identity hashes the password and runs its user and password validators here. Any
            // failure is turned into a single message key, not the raw error list.
            var identityResult = await _identityUserManager.CreateAsync(aspNetUser, password).ConfigureAwait(false);

            if (identityResult.Succeeded)
            {
                return new ModifyUserResult(true);
            }

            return new ModifyUserResult(false, ParseIdentityResultErrors(identityResult));
        }

        public async Task<IEnumerable<GatewayUser>> GetActiveUsersAsync()
        {
            // The second argument is the deleted flag, named in GetDeletedUsersAsync. The first
            // argument is false here, true for inactive users and null for deleted users.
            var users = await _gatewayUserRepository.GetAllAsync(false, false).ConfigureAwait(false);

            return _mapper.Map<IEnumerable<GatewayUser>>(users);
        }

        public async Task<IEnumerable<GatewayUser>> GetInactiveUsersAsync()
        {
            var users = await _gatewayUserRepository.GetAllAsync(true, false).ConfigureAwait(false);

            return _mapper.Map<IEnumerable<GatewayUser>>(users);
        }

        public async Task<IEnumerable<GatewayUser>> GetDeletedUsersAsync()
        {
            var users = await _gatewayUserRepository.GetAllAsync(null, deleted: true).ConfigureAwait(false);

            return _mapper.Map<IEnumerable<GatewayUser>>(users);
        }

        public async Task<IEnumerable<GatewayUser>> GetUsersAsync()
        {
            // Reads every Identity row without change tracking and without filtering on Status or
            // Deactivated, unlike the three repository queries above.
            var users = await _identityUserManager.Users.AsNoTracking().ToListAsync().ConfigureAwait(false);

            return _mapper.Map<IEnumerable<GatewayUser>>(users);
        }

        public async Task<GatewayUser> GetUserAsync(Guid userId)
        {
            var user = await _identityUserManager.FindByIdAsync(userId.ToString()).ConfigureAwait(false);

            return _mapper.Map<GatewayUser>(user);
        }

        public async Task<GatewayUser> GetUserAsync(string username)
        {
            var user = await _identityUserManager.FindByNameAsync(username).ConfigureAwait(false);

            return _mapper.Map<GatewayUser>(user);
        }

        public async Task AddSignInAsync(Guid userId)
        {
            await _userSignInRepository.CreateAsync(userId).ConfigureAwait(false);
        }

        public async Task<IEnumerable<UserSignIn>> GetSignInsAsync(Guid userId)
        {
            return await _userSignInRepository.GetAsync(userId).ConfigureAwait(false);
        }

        public async Task<ModifyUserResult> ChangePasswordAsync(Guid userId, string currentPassword, string newPassword)
        {
            // An unknown id gives a failed result with no message key, so callers cannot tell it
            // apart from other failures by the key alone.
            var user = await _identityUserManager.FindByIdAsync(userId.ToString()).ConfigureAwait(false);

            if (user != null)
            {
                var result = await _identityUserManager.ChangePasswordAsync(user, currentPassword, newPassword).ConfigureAwait(false);

                if (result.Succeeded)
                {
                    return new ModifyUserResult(true);
                }

                return new ModifyUserResult(false, ParseIdentityResultErrors(result));
            }

            return new ModifyUserResult(false);
        }

        public async Task ResetPasswordAsync(Guid userId, string newPassword)
        {
            var user = await _identityUserManager.FindByIdAsync(userId.ToString()).ConfigureAwait(false);

            if (user != null)
            {
                // The reset token is generated and consumed at once, so the current password is
                // never checked. Only the new password's validation can fail, and that failure
                // throws with the parsed key.
                var resetPasswordToken = await _identityUserManager.GeneratePasswordResetTokenAsync(user).ConfigureAwait(false);
                var result = await _identityUserManager.ResetPasswordAsync(user, resetPasswordToken, newPassword).ConfigureAwait(false);

                if (!result.Succeeded)
                {
                    throw new InvalidOperationException(ParseIdentityResultErrors(result));
                }
            }
        }

        public async Task UpdateAsync(GatewayUser user)
        {
            var aspNetUser = await _identityUserManager.FindByIdAsync(user.Id.ToString()).ConfigureAwait(false);

            if (aspNetUser != null)
            {
                // Only the login GUID and last activity date are copied. Every other field on the
                // passed user is ignored, so profile edits must go through UpdateProfileAsync.
                aspNetUser.UniqueLoginGUID = user.UniqueLoginGUID;
                aspNetUser.LastActivityDate = user.LastActivityDate;

                await _identityUserManager.UpdateAsync(aspNetUser).ConfigureAwait(false);
            }
        }

        public async Task UpdateProfileAsync(GatewayUser user, UserPrincipalities userPrincipalities)
        {
            var aspNetUser = await _identityUserManager.FindByIdAsync(user.Id.ToString()).ConfigureAwait(false);

            if (aspNetUser != null)
            {
                // Every one of these five fields is trimmed, so each must be non-null on the
                // incoming user.
                aspNetUser.FirstName = user.FirstName.Trim();
                aspNetUser.Surname = user.Surname.Trim();
                aspNetUser.Comment = user.Comment.Trim();
                aspNetUser.Email = user.Email.Trim();
                aspNetUser.UserName = user.Username.Trim();
                aspNetUser.UpdateUserId = userPrincipalities.GetUpdateParameters().UserId;
                aspNetUser.UpdateDate = DateTimeOffset.Now;

                var result = await _identityUserManager.UpdateAsync(aspNetUser).ConfigureAwait(false);

                if (!result.Succeeded)
                {
                    // Unlike the password paths, this throws the raw Identity error descriptions
                    // joined by spaces, not a short key.
                    throw new InvalidOperationException(string.Join(" ", result.Errors.Select(e => e.Description)));
                }
            }
        }

        public async Task UnlockAsync(Guid userId)
        {
            var user = await _identityUserManager.FindByIdAsync(userId.ToString()).ConfigureAwait(false);

            if (user != null)
            {
                // Identity treats an account as locked out while LockoutEnd is later than now.
                // Setting it one second in the past ends the lockout at once, and zeroing
                // AccessFailedCount restarts the failed-attempt count.
                user.LockoutEnd = DateTime.UtcNow.AddSeconds(-1);
                user.AccessFailedCount = 0;

                await _identityUserManager.UpdateAsync(user).ConfigureAwait(false);
            }
        }

        public async Task ActivateAsync(Guid userId, UserPrincipalities userPrincipalities)
        {
            var user = await _identityUserManager.FindByIdAsync(userId.ToString()).ConfigureAwait(false);

            if (user != null)
            {
                // Activation and deactivation only flip the Deactivated flag and leave Status
                // alone, so a deleted user stays deleted here.
                user.Deactivated = false;
                user.UpdateDate = DateTimeOffset.Now;
                user.UpdateUserId = userPrincipalities.GetUpdateParameters().UserId;

                await _identityUserManager.UpdateAsync(user).ConfigureAwait(false);
            }
        }

        public async Task DeactivateAsync(Guid userId, UserPrincipalities userPrincipalities)
        {
            var user = await _identityUserManager.FindByIdAsync(userId.ToString()).ConfigureAwait(false);

            if (user != null)
            {
                user.Deactivated = true;
                user.UpdateDate = DateTimeOffset.Now;
                user.UpdateUserId = userPrincipalities.GetUpdateParameters().UserId;

                await _identityUserManager.UpdateAsync(user).ConfigureAwait(false);
            }
        }

        public async Task DeleteUserAsync(UserPrincipalities userPrincipalities, Guid transferingTo, UserPrincipalities actingUser)
        {
            // The deleted user's rows in each of their databases are reassigned first, then their
            // object access is removed, then the gateway repository transfers and deletes. Only
            // after that is the Identity row marked Deleted. Restoring the user later changes only
            // Status and does not undo any of these transfers.
            await DeleteUserFromUserTablesAsync(userPrincipalities, transferingTo).ConfigureAwait(false);
            await _objectAccessManager.DeleteAsync(RENBEBEX.BOL.Domain.Enums.Security.Principality.User, userPrincipalities.GetUserId().ToString(), actingUser).ConfigureAwait(false);
            await _gatewayUserRepository.TransferAndDeleteAsync(userPrincipalities.GetUserId(), transferingTo, actingUser).ConfigureAwait(false);

            var user = await _identityUserManager.FindByIdAsync(userPrincipalities.GetUserId().ToString()).ConfigureAwait(false);

            if (user != null)
            {
                user.Status = (int)AspNetUserStatus.Deleted;
                user.UpdateDate = DateTimeOffset.Now;
                // The audit id here is the acting user's, while userPrincipalities describes the
                // user being deleted.
                user.UpdateUserId = actingUser.GetUpdateParameters().UserId;

                await _identityUserManager.UpdateAsync(user).ConfigureAwait(false);
            }
        }

        public async Task RestoreUserAsync(Guid userId, UserPrincipalities userPrincipalities)
        {
            var user = await _identityUserManager.FindByIdAsync(userId.ToString()).ConfigureAwait(false);

            if (user != null)
            {
                user.Status = (int)AspNetUserStatus.Active;
                user.UpdateDate = DateTimeOffset.Now;
                user.UpdateUserId = userPrincipalities.GetUpdateParameters().UserId;

                await _identityUserManager.UpdateAsync(user).ConfigureAwait(false);
            }
        }

        public string GeneratePassword()
        {
            // Each enabled policy changes the password after generation. With minimum length 8 and
            // all three flags set, a digit and then "£" are appended, so the result is two
            // characters longer than the generated part, and its first character is upper-cased.
            var generatedPassword = PasswordGenerator.Generate(_appSettings.PasswordPolicyMinimumLength, 1);

            if (_appSettings.PasswordPolicyRequireNumeric)
            {
                generatedPassword = $"{generatedPassword}{RandomNumberGenerator.GetInt32(0, 9)}";
            }

            if (_appSettings.PasswordPolicyRequireCapital)
            {
                generatedPassword = $"{char.ToUpper(generatedPassword[0], System.Globalization.CultureInfo.InvariantCulture)}{generatedPassword.Substring(1)}";
            }

            if (_appSettings.PasswordPolicyRequireSpecial)
            {
                generatedPassword = $"{generatedPassword}£";
            }

            return generatedPassword;
        }

        public async Task MoveAssociationsAsync(UserPrincipalities userPrincipalities, string newUserName)
        {
            // The database keys are enumerated lazily, inside the loop below.
            var databaseIds = _databaseRepository.ListDatabasesForUser(userPrincipalities).Select(x => x.Key);
            var currentUsername = userPrincipalities.GetUser().Username;
            var currentUserId = userPrincipalities.GetUserId();

            foreach (var databaseKey in databaseIds)
            {
                var usersRepository = _dataUsersRepositoryFactory.Invoke(databaseKey);

                // The same user id is passed as both the old and the new id, with only the user
                // name changing. The final flag is false, whereas deletion passes true.
                await usersRepository.DeleteUserAsync(currentUsername, currentUserId, newUserName, currentUserId, false).ConfigureAwait(false);
            }
        }

        private async Task DeleteUserFromUserTablesAsync(UserPrincipalities userPrincipalities, Guid transferTo)
        {
            var databaseIds = _databaseRepository.ListDatabasesForUser(userPrincipalities).Select(x => x.Key);
            var username = userPrincipalities.GetUser().Username;
            var userId = userPrincipalities.GetUserId();

            // If the transfer target does not exist, no per-database table is touched.
            // DeleteUserAsync still goes on to remove object access and mark the Identity row
            // Deleted.
            var transferUser = await _identityUserManager.FindByIdAsync(transferTo.ToString()).ConfigureAwait(false);

            if (transferUser != null)
            {
                foreach (var databaseKey in databaseIds)
                {
                    var usersRepository = _dataUsersRepositoryFactory.Invoke(databaseKey);

                    await usersRepository.DeleteUserAsync(username, userId, transferUser.UserName, transferUser.Id, true).ConfigureAwait(false);
                }
            }
        }

        private string ParseIdentityResultErrors(IdentityResult identityResult)
        {
            var invalidPassword = false;
            var currentPasswordIncorrect = false;

            // Matching is by error code taken from the describer. The 0 passed to PasswordTooShort
            // only affects its description, not its code. Policy failures take precedence over a
            // wrong current password, so errors [PasswordMismatch, PasswordRequiresDigit] give
            // "PasswordNotValid".
            foreach (var error in identityResult.Errors)
            {
                if (error.Code == _identityUserManager.ErrorDescriber.PasswordTooShort(0).Code ||
                    error.Code == _identityUserManager.ErrorDescriber.PasswordRequiresDigit().Code ||
                    error.Code == _identityUserManager.ErrorDescriber.PasswordRequiresUpper().Code ||
                    error.Code == _identityUserManager.ErrorDescriber.PasswordRequiresNonAlphanumeric().Code)
                {
                    invalidPassword = true;
                }
                else if (error.Code == _identityUserManager.ErrorDescriber.PasswordMismatch().Code)
                {
                    currentPasswordIncorrect = true;
                }
            }

            if (invalidPassword)
            {
                return "PasswordNotValid";
            }

            if (currentPasswordIncorrect)
            {
                return "CurrentPasswordIncorrect";
            }

            // Any other error, including duplicate names or emails, maps to this generic key, even
            // when the caller was changing or resetting a password rather than creating a user.
            return "ErrorCreatingUser";
        }
    }
}
