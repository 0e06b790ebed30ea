/*
 * Checks through the user manager that at least one user account exists, and returns Green if so.
 * With no users the result is Red, with guidance that names a translated menu entry. Any exception
 * is also Red, with its message.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Infrastructure
{
    public class SystemCheckUserAccounts : ISystemCheckUserAccounts
    {
        private readonly IUserManager _userManager;
        private readonly ITranslationService _translationService;

        public SystemCheckUserAccounts(IUserManager userManager, ITranslationService translationService)
        {
            _userManager = userManager;
            _translationService = translationService;
        }

        public async Task<CheckState> CheckStatusAsync()
        {
            var result = new CheckState();
            try
            {
                var users = await _userManager.GetUsersAsync().ConfigureAwait(false);
                
                // Any only tests for a first element, so a single account is enough for Green.
                if (users.Any())
                {
                    result.Status = StatusColour.Green;
                }
                else
                {
                    // Only the final menu label is translated; the rest of the message is fixed
                    // English text.
                    result.Details = "No user accounts exist. " + 
                                     "Accounts can be created by logging in using the maintainance account _superuser, " +
                                     "then clicking Administration - System then " + _translationService.GetTranslation("ManageUsers");
                    result.Status = StatusColour.Red;
                }
            }
            catch (Exception e)
            {
                // The exception message is appended directly after the colon, with no space.
                result.Details = "An Error Occurred determining if user accounts have been created:" + e.Message;
                result.Status = StatusColour.Red;
            }

            return result;
        }
    }
}
