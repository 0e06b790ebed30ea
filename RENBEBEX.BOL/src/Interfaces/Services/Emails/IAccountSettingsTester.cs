/*
 * Declares checks of email account settings for an address; the outgoing test takes resource keys
 * for the test subject and body.
 */
using RENBEBEX.BOL.Domain.Emails;

namespace RENBEBEX.BOL.Interfaces.Services.Emails;

public interface IAccountSettingsTester
{
    EmailTestResult Test(AccountSettings settings, string email);

    EmailTestResult TestOutgoingEmail(AccountSettings settings, string email, string testEmailSubjectResourceKey,
        string testEmailBodyResourceKey);
}
