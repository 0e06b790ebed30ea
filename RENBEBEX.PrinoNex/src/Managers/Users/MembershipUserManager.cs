/*
 * Wraps the ASP.NET Membership provider for listing, creating and checking users, combining it
 * with the gateway user table and with per-user feature access. Listings start from
 * Membership.GetAllUsers and keep only users whose id is in the gateway table under a name not
 * starting with "_". They are then filtered by approval and by feature access packages, which are
 * fetched by waiting synchronously on async calls. CreateUser generates a policy-based password
 * under Forms authentication, creates and back-dates the user, and records the user type. The
 * injected dependencies come through the constructor, but some paths open their own
 * GatewayUserRepository.
 */
namespace RENBEBEX.PrinoNex.Managers.Users
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Threading.Tasks;
    using System.Web.Security;

    using RENBEBEX.BOL.Domain.Security;
    using RENBEBEX.BOL.Domain.Users;
    using RENBEBEX.BOL.Interfaces.Managers.Security;
    using RENBEBEX.BOL.Interfaces.Managers.Users;
    using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
    using RENBEBEX.BOL.Interfaces.Services;
    using RENBEBEX.DAL.Gateway;
    using RENBEBEX.BOL.EF_Repositories;
    using RENBEBEX.PrinoNex.Extensions;

    public class MembershipUserManager : IMembershipUserManager
    {
        /// <summary>
        /// Supplies the password policy settings and the authentication mode.
        /// </summary>
        private readonly ISystemConfiguration _systemConfiguration;

        /// <summary>
        /// Used only by CreateUser, to record the user type.
        /// </summary>
        private readonly IGatewayUserRepository _gatewayUserRepository;

        /// <summary>
        /// Source of the package user-id lists and per-user feature access used by the filtering
        /// methods and IsUserBlocked.
        /// </summary>
        private readonly IUserFeatureAccessManager _userFeatureAccessManager;

        /// <summary>
        /// Used only by Delete.
        /// </summary>
        private readonly IMembershipRepository _membershipRepository;

        public MembershipUserManager(
            ISystemConfiguration systemConfiguration,
            IGatewayUserRepository gatewayUserRepository,
            IUserFeatureAccessManager userFeatureAccessManager,
            IMembershipRepository membershipRepository)
        {
            this._systemConfiguration = systemConfiguration;
            this._gatewayUserRepository = gatewayUserRepository;
            this._userFeatureAccessManager = userFeatureAccessManager;
            this._membershipRepository = membershipRepository;
        }

        public MembershipUserCollection GetAllUsers()
        {
            return Membership.GetAllUsers();
        }

        /// <summary>
        /// Returns named, approved users whose ids are not in the Default package's user-id list.
        /// </summary>
        public MembershipUserCollection GetAllUsersExcludingDesktopOnlyUsers()
        {
            MembershipUserCollection queryResult = GetNamedUsers();

            var result = new MembershipUserCollection();

            // The id list is fetched once, through a blocking wait, and reused for each user.
            IEnumerable<Guid> userIds = this._userFeatureAccessManager.GetAllUserIdsAsync(BOL.Domain.Enums.Security.PackageCode.Default).GetAwaiter().GetResult();

            foreach (MembershipUser membershipUser in queryResult)
            {
                // ProviderUserKey is turned into text and parsed back, so it must format as a
                // Guid.
                Guid userId = new Guid(membershipUser.ProviderUserKey.ToString());

                if (!userIds.Contains(userId))
                {
                    result.Add(membershipUser);
                }
            }

            return result;
        }

        /// <summary>
        /// Reads every membership user and keeps those that also appear in the gateway table under
        /// a name not starting with "_".
        /// </summary>
        private static MembershipUserCollection GetMembershipUsers()
        {
            MembershipUserCollection users = Membership.GetAllUsers();

            using (GatewayUserRepository gatewayUserRepository = new GatewayUserRepository())
            {
                List<aspnet_Users> aspnetUsers = (from a in gatewayUserRepository.GetAll() where !a.UserName.StartsWith("_") select a).ToList();

                var result = new MembershipUserCollection();

                foreach (MembershipUser user in users)
                {
                    // The cast to Guid requires the provider to use Guid keys, and each lookup
                    // scans the whole gateway list.
                    if (aspnetUsers.FirstOrDefault(m => m.UserId == (Guid)user.ProviderUserKey) != null)
                    {
                        result.Add(user);
                    }
                }

                return result;
            }
        }

        public MembershipUserCollection GetNamedUsers()
        {
            return GetNamedUsers(false);
        }

        /// <summary>
        /// Applies the gateway match again on top of GetMembershipUsers and adds an approval
        /// filter. With includeNonApproved true every matched user is kept; with false only
        /// approved users are kept.
        /// </summary>
        public MembershipUserCollection GetNamedUsers(bool includeNonApproved)
        {
            MembershipUserCollection users = GetMembershipUsers();

            List<aspnet_Users> aspnetUsers = GetAspNetUsers().ToList();

            var result = new MembershipUserCollection();

            foreach (MembershipUser user in users)
            {
                // The approval test sits inside the lambda, so a non-approved user yields null and
                // is dropped even when a gateway row matches.
                if (aspnetUsers.FirstOrDefault(m => (user.IsApproved || includeNonApproved) && m.UserId == (Guid)user.ProviderUserKey) != null)
                {
                    result.Add(user);
                }
            }

            return result;
        }

        /// <summary>
        /// ToList runs the query before the repository is disposed, so the returned list stays
        /// usable after the using block ends.
        /// </summary>
        private static IEnumerable<aspnet_Users> GetAspNetUsers()
        {
            using (GatewayUserRepository gatewayUserRepository = new GatewayUserRepository())
            {
                var aspnetUsers = (from a in gatewayUserRepository.GetAll() where !a.UserName.StartsWith("_") select a).ToList();

                return aspnetUsers;
            }
        }

        /// <summary>
        /// Uses the same gateway match as GetNamedUsers but keeps only non-approved users.
        /// </summary>
        public MembershipUserCollection GetInactive()
        {
            MembershipUserCollection users = GetMembershipUsers();

            List<aspnet_Users> aspnetUsers = GetAspNetUsers().ToList();

            var result = new MembershipUserCollection();

            foreach (MembershipUser user in users)
            {
                if (aspnetUsers.FirstOrDefault(m => !user.IsApproved && m.UserId == (Guid)user.ProviderUserKey) != null)
                {
                    result.Add(user);
                }
            }

            return result;
        }

        public MembershipUserCollection GetInactiveUsersExcludingDesktopOnlyUsers()
        {
            MembershipUserCollection queryResult = GetInactive();

            var membershipUserCollection = new MembershipUserCollection();

            foreach (MembershipUser membershipUser in queryResult)
            {
                Guid userId = new Guid(membershipUser.ProviderUserKey.ToString());

                // getting the userfeature access must be done as an async call.  Making this method async would mean
                // adding async all the way up the chain, from top to active Controller.  As we can't do this,
                // we wait on the task and capture the results.

                UserFeatureAccess userFeatureAccess = _userFeatureAccessManager.GetUserFeatureAccessAsync(userId).GetAwaiter().GetResult(); 

                // Keeps inactive users whose feature access is not limited to passthrough only.
                if (!userFeatureAccess.CanOnlyAccessPassthrough() && !membershipUser.IsApproved)
                {
                    membershipUserCollection.Add(membershipUser);
                }
            }

            return membershipUserCollection;
        }

        /// <summary>
        /// Mirrors GetAllUsersExcludingDesktopOnlyUsers in reverse: it returns named users,
        /// approved or not, whose ids are in the Default package list.
        /// </summary>
        public MembershipUserCollection GetAllUsersWhoOriginallyCameFromDesktop()
        {
            MembershipUserCollection queryResult = GetNamedUsers(true);

            var result = new MembershipUserCollection();

            IEnumerable<Guid> userIds = this._userFeatureAccessManager.GetAllUserIdsAsync(BOL.Domain.Enums.Security.PackageCode.Default).GetAwaiter().GetResult();

            foreach (MembershipUser membershipUser in queryResult)
            {
                Guid userId = new Guid(membershipUser.ProviderUserKey.ToString());

                if (userIds.Contains(userId))
                {
                    result.Add(membershipUser);
                }
            }

            return result;
        }

        /// <summary>
        /// Unlike GetAllUsersExcludingDesktopOnlyUsers, this filters on each user's own feature
        /// access, with one blocking call per user.
        /// </summary>
        public MembershipUserCollection GetActiveUsersExcludingDesktopOnlyUsers()
        {
            MembershipUserCollection queryResult = GetNamedUsers();

            var membershipUserCollection = new MembershipUserCollection();

            foreach (MembershipUser membershipUser in queryResult)
            {
                Guid userId = new Guid(membershipUser.ProviderUserKey.ToString());

                // getting the userfeature access must be done as an async call.  Making this method async would mean
                // adding async all the way up the chain, from top to active Controller.  As we can't do this,
                // we wait on the task and capture the results.
                UserFeatureAccess userFeatureAccess = _userFeatureAccessManager.GetUserFeatureAccessAsync(userId).GetAwaiter().GetResult();

                if (!userFeatureAccess.CanOnlyAccessPassthrough() && membershipUser.IsApproved)
                {
                    membershipUserCollection.Add(membershipUser);
                }
            }

            return membershipUserCollection;
        }

        /// <summary>
        /// Passing false to Membership.GetUser reads the signed-in user without updating their
        /// last-activity timestamp.
        /// </summary>
        public Guid GetCurrentUserGuid()
        {
            MembershipUser membershipUser = Membership.GetUser(false);

            return (Guid)membershipUser.ProviderUserKey;
        }

        public MembershipUser GetUser(string username)
        {
            return Membership.GetUser(username);
        }

        public MembershipUser GetUser(Guid id)
        {
            return Membership.GetUser(id);
        }

        /// <summary>
        /// Builds a password of PasswordPolicyMinimumLength characters that includes
        /// Membership.MinRequiredNonAlphanumericCharacters symbols. It then, depending on the
        /// policy flags, appends a digit, uppercases the first character and appends "£". For
        /// example, a length of 8 with numeric and special both required gives 10 characters.
        /// </summary>
        public string GeneratePassword()
        {
            // Generate Password
            int passwordPolicyMinimumLength = int.Parse(
                this._systemConfiguration.GetAppSetting("PasswordPolicyMinimumLength"),
                System.Globalization.CultureInfo.InvariantCulture);

            // The length setting is parsed with the invariant culture, so a missing or non-integer
            // value throws before any password is generated.
            string password = Membership.GeneratePassword(passwordPolicyMinimumLength, Membership.MinRequiredNonAlphanumericCharacters);

            if (this._systemConfiguration.GetAppSettingAsBoolean("PasswordPolicyRequireNumeric"))
            {
                password += NextSecureDigit();
            }

            if (this._systemConfiguration.GetAppSettingAsBoolean("PasswordPolicyRequireCapital"))
            {
                // Only the first character is changed, using invariant casing rules; the rest of
                // the password is kept as it is.
                password = char.ToUpper(password[0], System.Globalization.CultureInfo.InvariantCulture) + password.Substring(1);
            }

            if (this._systemConfiguration.GetAppSettingAsBoolean("PasswordPolicyRequireSpecial"))
            {
                password += "£";
            }

            return password;
        }

        /// <summary>
        /// Draws one byte from a cryptographic generator, redraws while it is 252 or more, and
        /// returns the byte modulo 9, a value from 0 to 8. Keeping 0–251 (28 × 9 values) gives each
        /// result equal odds; for example, byte 100 yields 1.
        /// </summary>
        private static int NextSecureDigit()
        {
            using (var generator = RandomNumberGenerator.Create())
            {
                var buffer = new byte[1];

                do
                {
                    generator.GetBytes(buffer);
                }
                while (buffer[0] >= 252);

                return buffer[0] % 9;
            }
        }

        /// <summary>
        /// Under Forms authentication the generated password replaces any supplied one; otherwise
        /// user.Password is passed on as given.
        /// </summary>
        public MembershipUser CreateUser(UserDetails user)
        {
            if (this._systemConfiguration.GetAuthenticationMode() == BOL.Domain.Enums.Security.AuthenticationMode.Forms)
            {
                // Generate Password
                user.Password = this.GeneratePassword();
            }

            // Create User
            var result = this.CreateMembershipUser(user);

            // DE3131
            result.LastLoginDate = result.LastLoginDate.AddDays(-1);
            // Both the login and activity dates are moved back one day, but the change only
            // reaches the store when UpdateMembershipUser saves the user on the next line.
            result.LastActivityDate = result.LastActivityDate.AddDays(-1);

            this.UpdateMembershipUser(result);

            // The user type is recorded only under Forms authentication, and only after the
            // membership user exists, because the call needs its provider key.
            if (this._systemConfiguration.GetAuthenticationMode() == BOL.Domain.Enums.Security.AuthenticationMode.Forms)
            {
                // The returned task is waited on, so this method returns after the user type is
                // stored.
                this._gatewayUserRepository.AddUserTypeAsync((Guid)result.ProviderUserKey, true).GetAwaiter().GetResult();
            }

            return result;
        }

        /// <summary>
        /// Deletes through the membership repository rather than Membership.DeleteUser.
        /// ConfigureAwait(false) means the continuation does not resume on the request context.
        /// </summary>
        public async Task Delete(Guid userId)
        {
            await this._membershipRepository.DeleteUserAsync(userId).ConfigureAwait(false);
        }

        public bool UsersExist()
        {
            bool usersExist = true;

            int users = Membership.GetAllUsers().Count;

            // A store that is empty or holds only the "_superuser" account counts as having no
            // users. For example, two users that include "_superuser" still count as existing.
            if (users == 0 || (users == 1 && Membership.GetUser("_superuser") != null))
            {
                usersExist = false;
            }

            return usersExist;
        }

        public bool IsUserBlocked(MembershipUser membershipUser)
        {
            // A user with no provider key is treated as blocked, without querying feature access.
            if (membershipUser.ProviderUserKey == null)
            {
                return true;
            }

            // getting the userfeature access must be done as an async call.  Making this method async would mean
            // adding async all the way up the chain, from top to active Controller.  As we can't do this,
            // we wait on the task and capture the results.
            UserFeatureAccess userFeatureAccess = this._userFeatureAccessManager.GetUserFeatureAccessAsync((Guid)membershipUser.ProviderUserKey).GetAwaiter().GetResult();

            // A user counts as blocked exactly when they hold the AccountLockedOut package.
            return userFeatureAccess.HasPackage(BOL.Domain.Enums.Security.PackageCode.AccountLockedOut);
        }

        public void UpdateUser(MembershipUser membershipUser)
        {
            Membership.UpdateUser(membershipUser);
        }

        /// <summary>
        /// Virtual, so a subclass can replace the Membership call. The comment is set only on the
        /// returned object and is stored when CreateUser later calls UpdateMembershipUser.
        /// </summary>
        protected virtual MembershipUser CreateMembershipUser(UserDetails user)
        {
            MembershipUser result = Membership.CreateUser(user.User.Name, user.Password, user.User.Email);

            result.Comment = user.User.Comment;

            return result;
        }

        /// <summary>
        /// Virtual counterpart of UpdateUser, called by CreateUser after the dates are moved back.
        /// </summary>
        protected virtual void UpdateMembershipUser(MembershipUser result)
        {
            Membership.UpdateUser(result);
        }
    }
}
