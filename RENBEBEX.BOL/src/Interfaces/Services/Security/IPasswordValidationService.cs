/*
 * Declares a check of whether a password string is valid.
 */
namespace RENBEBEX.BOL.Interfaces.Services.Security;

public interface IPasswordValidationService
{
    bool IsValidPassword(string password);
}
