using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.login
{
    /// <summary>
    /// Keeps the "_superuser" account's password equal to a value derived from two things: the
    /// latest activation's company code and the current UTC date. The account is created if it does
    /// not exist.
    /// </summary>
    public class SuperuserAccountManagement : ISuperuserAccountManagement
    {
        /// <summary>
        /// This set holds 64 characters. Both the seed positions and the generated characters index
        /// into it.
        /// </summary>
        public const string ALL_CHARS = "ABCDEFGHIJKLMNOPQRSTUVWXYZ#abcdefghijklmnopqrstuvwxyz!0123456789";

        private const string _adminRoleName = "Admin";

        private readonly IActivationRepository _activationRepository;
        private readonly IUserManager _userManager;
        private readonly IRoleManager _roleManager;
        private readonly IUserPersonalSettingsManager _userProfileManager;

        public SuperuserAccountManagement(IActivationRepository activationRepository,
                                          IUserManager userManager,
                                          IRoleManager roleManager,
                                          IUserPersonalSettingsManager userProfileManager)
        {
            _activationRepository = activationRepository;
            _userManager = userManager;
            _roleManager = roleManager;
            _userProfileManager = userProfileManager;
        }

        public async Task UpdateSuperuserAccountWithTodaysPasswordAsync(BOL.Domain.Users.UserPrincipalities userPrincipalities)
        {
            var lastActivation = await _activationRepository.GetLastAsync().ConfigureAwait(false);

            // With no activation recorded, nothing is created or changed.
            if (lastActivation != null)
            {
                string superPass = GetWebLicenceSuperuserPassword(lastActivation.LicenceKey.CompanyCode);
                var userGateway = await _userManager.GetUserAsync("_superuser").ConfigureAwait(false);
                if (userGateway is null)
                {
                    await CreateSuperuserAccountAsync(superPass, userPrincipalities).ConfigureAwait(false);
                    return;
                }

                await UpdateSuperuserAccountToTodaysPasswordAsync(superPass, userGateway, userPrincipalities).ConfigureAwait(false);
            }
        }

        internal async Task UpdateSuperuserAccountToTodaysPasswordAsync(string superPass, BOL.Domain.Users.GatewayUser user, BOL.Domain.Users.UserPrincipalities userPrincipalities)
        {
            // Unlocking comes before the reset, so a locked-out account can use the new password
            // straight away.
            if (user.IsLockedOut)
            {
                await _userManager.UnlockAsync(user.Id).ConfigureAwait(false);
            }

            var profile = await _userProfileManager.GetAsync(new DAL.Gateway.Entities.UpdateParameters { UserId = user.Id }).ConfigureAwait(false);
            // A profile is created only when none exists, so existing settings are kept.
            if (profile is null)
            {
                await _userProfileManager.CreateAsync(user.Id, userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);
            }

            await _userManager.ResetPasswordAsync(user.Id, superPass).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the RENBEBEX super password using Web Licencing
        /// </summary>
        /// <param name="companyCode"></param>
        /// <returns></returns>
        private string GetWebLicenceSuperuserPassword(string companyCode)
        {
            // Upper-casing first means the code's letter case never changes the result. The
            // lowercase letters in ALL_CHARS therefore never match here.
            companyCode = companyCode.ToUpperInvariant();

            string sResult = "";
            // The date is the UTC date, so the password changes at UTC midnight, not at
            // server-local midnight.
            DateTime dtToday = Convert.ToDateTime(DateTime.UtcNow.Date);

            int iCurrentDay = dtToday.Day;
            int iCurrentMonth = dtToday.Month;
            int iCurrentYear = dtToday.Year;

            var SP1 = new System.Collections.Generic.List<double>();

            int iSP1 = 0;

            for (int j = 0; j <= companyCode.Length - 1; j++)
            {
                // The seed part is the sum of character positions. For example, "AB" gives 0 + 1 =
                // 1. A character missing from ALL_CHARS adds -1.
                SP1.Add(GetNumericPositionOfLetter(Convert.ToChar(companyCode.Substring(j, 1).ToCharArray().First())));
                iSP1 += (int)SP1.Last();
            }

            // The day * year / month term is rounded up before being added to the position sum.
            var renbebexRandom = new BOL.Global_Classes.RENBEBEXRandom64(iSP1 + (int)Math.Ceiling((double)(iCurrentDay * iCurrentYear) / iCurrentMonth));

            // This loop produces 11 characters. NextRand must return 0 to 63, or Substring throws.
            for (int l = 0; l <= 10; l++)
            {
                int iRENBEBEXRand = renbebexRandom.NextRand();

                sResult += ALL_CHARS.Substring(Convert.ToInt32(iRENBEBEXRand), 1);
            }

            return FormatPassword(sResult);
        }

        public string FormatPassword(string password)
        {
            // The result is "E#" + 11 characters + "s7", 15 characters in total.
            return string.Format(CultureInfo.InvariantCulture, "E#{0}s7", password);
        }

        /// <summary>
        /// Gets the position of a letter in the super password character set
        /// </summary>
        /// <param name="letter"></param>
        /// <returns></returns>
        private double GetNumericPositionOfLetter(char letter)
        {
            return ALL_CHARS.IndexOf(letter);
        }

        private async Task CreateSuperuserAccountAsync(string superPass, BOL.Domain.Users.UserPrincipalities userPrincipalities)
        {
            var user = new BOL.Domain.Users.GatewayUser()
            {
                Username = "_superuser",
                FirstName = "super",
                Surname = "user",
                Email = "_superuser@company.example"
            };

            await _userManager.CreateAsync(user, superPass, userPrincipalities).ConfigureAwait(false);
            // The user is re-read to obtain the Id assigned on creation, which the profile and
            // role calls need.
            user = await _userManager.GetUserAsync(user.Username).ConfigureAwait(false);
            await _userProfileManager.CreateAsync(user.Id, userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);

            var roles = await _roleManager.GetForUserAsync(user.Id).ConfigureAwait(false);
            // The Admin role is added only when the user lacks it, so a repeat run adds no
            // duplicate.
            if (!roles.Any(x => x.Name == _adminRoleName))
            {
                await _roleManager.AddUserToRoleAsync(user.Id, _adminRoleName, userPrincipalities).ConfigureAwait(false);
            }
        }
    }
}
