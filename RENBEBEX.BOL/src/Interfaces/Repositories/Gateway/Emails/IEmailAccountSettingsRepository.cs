/*
 * Declares reading and saving account settings through a parameterless GetAsync. It also declares
 * synchronous lookup lists: authentication types with int keys, and encryption types and incoming
 * protocols with byte keys.
 */
using RENBEBEX.BOL.Domain.Emails;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails
{
    public interface IEmailAccountSettingsRepository
    {
        Task<AccountSettings?> GetAsync();
        Task SaveAsync(AccountSettings settings);
        IEnumerable<KeyValuePair<int, string>> GetAuthenticationTypes();
        IEnumerable<KeyValuePair<byte, string>> GetEncryptionTypes();
        IEnumerable<KeyValuePair<byte, string>> GetIncomingProtocols();
    }
}
