using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Domain.Options;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Options
{
    public interface IOptionsRepository
    {
        /// <summary>
        /// Only the hash of the report token is stored, never the token itself.
        /// </summary>
        Task<string?> ReportTokenHashAsync();
        /// <summary>
        /// The argument is named token but is stored through the hash option.
        /// </summary>
        Task SaveReportTokenHashAsync(string token);
        Task<DateTime?> ReportTokenGeneratedOnAsync();
        /// <summary>
        /// Returns an array, not a nullable type.
        /// </summary>
        Task<string[]> DocumentUploadExtensionsAllowListAsync();

        /// <summary>
        /// Reads the Sender Response Mode option.
        /// </summary>
        Task<SenderResponseMode> GetSenderResponseModeAsync();

        /// <summary>
        /// Saves the Sender Response Mode option.
        /// </summary>
        Task SaveSenderResponseModeAsync(SenderResponseMode mode);

        /// <summary>
        /// Returns null when the key has no value.
        /// </summary>
        Task<int?> GetIntValueAsync(string key);
        Task SaveIntValueAsync(string key, int value);
    }
}
