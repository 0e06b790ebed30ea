/*
 * Checks that at least one user account exists. The result is green when the user manager returns
 * any users and red with guidance otherwise.
 */
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.BOL.Domain.System;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Users;

namespace RENBEBEX.BOL.Managers
{
    public class SystemCheckUserAccounts : RENBEBEX.BOL.Interfaces.Managers.ISystemCheckUserAccounts
    {
        private readonly IUserManager _userManager;
        private readonly ITranslationService _translationService;

        public SystemCheckUserAccounts(IUserManager userManager, ITranslationService translationService)
        {
            _userManager = userManager;
            _translationService = translationService;
        }

        /// <summary>
        /// Shows if user accounts have been created.
        /// If no accounts have been created then the wizard page Managing Users needs to be visited.
        /// </summary>
        public async Task<CheckState> CheckStatusAsync()
        {
            CheckState result = new CheckState();

            try
            {
                // Only presence matters: Any stops at the first user, and no count is reported.
                bool accountsExist = (await _userManager.GetUsersAsync().ConfigureAwait(false)).Any();

                if (accountsExist)
                {
                    result.Status = StatusColour.Green;
                }
                else
                {
                    // The menu item name comes from the translation service, while the rest of the
                    // message is fixed English text.
                    result.Details = $"No user accounts exist. Accounts can be created by logging in using the maintainance account _superuser, then clicking Administration - System then {_translationService.GetTranslation("ManageUsers")}";
                    result.Status = StatusColour.Red;
                }

            }
            catch (Exception ex)
            {
                // Failures from the user manager are caught rather than thrown. The exception
                // message is appended directly after the colon, and the result is red.
                result.Details = "An Error Occurred determining if user accounts have been created:" + ex.Message;
                result.Status = StatusColour.Red;
            }

            return result;
        }
    }
}
