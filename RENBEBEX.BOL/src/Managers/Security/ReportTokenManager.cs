/*
 * Manages a single active report token, storing its hash rather than the token itself in the
 * report token repository. Saving hashes the supplied token, and validation hashes the candidate
 * and compares it with the stored hash. Each query reads the active token fresh from the
 * repository, and a missing token or one with an empty hash counts as inactive.
 */
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Reporting;
using RENBEBEX.BOL.Interfaces.Services.Security;

namespace RENBEBEX.BOL.Managers.Security
{
    public class ReportTokenManager : IReportTokenManager
    {
        #region Fields

        private readonly IReportTokenRepository _reportTokenRepository;
        private readonly IEncryptor _encryptor;

        #endregion

        #region Constructors

        public ReportTokenManager(
            IReportTokenRepository reportTokenRepository,
            IEncryptor encryptor)
        {
            _reportTokenRepository = reportTokenRepository;
            _encryptor = encryptor;
        }

        #endregion

        #region Public

        /// <summary>
        /// Null-conditional reads make a missing token produce IsActive false with a null date and
        /// creator. CreatedBy is taken from the token's update user name.
        /// </summary>
        public async Task<ReportTokenStatus> GetTokenStatusAsync()
        {
            ReportToken reportToken = await _reportTokenRepository.GetActiveAsync().ConfigureAwait(false);

            return new ReportTokenStatus
            {
                IsActive = !string.IsNullOrEmpty(reportToken?.TokenHash),
                CreatedDate = reportToken?.CreatedDate,
                CreatedBy = reportToken?.UpdateUserName
            };
        }

        public async Task<bool> IsTokenActiveAsync()
        {
            ReportToken reportToken = await _reportTokenRepository.GetActiveAsync().ConfigureAwait(false);

            return !string.IsNullOrEmpty(reportToken?.TokenHash);
        }

        public async Task<bool> IsTokenValidAsync(string token)
        {
            string hashedToken = _encryptor.Hash(token);

            ReportToken reportToken = await _reportTokenRepository.GetActiveAsync().ConfigureAwait(false);

            // A missing or empty stored hash fails validation before any comparison, whatever the
            // candidate hashes to. Otherwise the two hash strings must match exactly under ordinal
            // comparison.
            bool isValid = !string.IsNullOrEmpty(reportToken?.TokenHash) && hashedToken == reportToken.TokenHash;

            return isValid;
        }

        public async Task SaveTokenAsync(string token, UserPrincipalities userPrincipalities)
        {
            string username = userPrincipalities.GetUser().Username;
            string hashedToken = _encryptor.Hash(token);

            await _reportTokenRepository.SaveAsync(hashedToken, username).ConfigureAwait(false);
        }

        public async Task<DateTime?> GetGeneratedDateAsync()
        {
            ReportToken reportToken = await _reportTokenRepository.GetActiveAsync().ConfigureAwait(false);
            return reportToken?.CreatedDate;
        }

        /// <summary>
        /// Only the acting user's name is passed on; the repository is given no token and is asked
        /// to delete whichever one is active.
        /// </summary>
        public Task RevokeAsync(UserPrincipalities userPrincipalities)
        {
            string username = userPrincipalities.GetUser().Username;
            return _reportTokenRepository.DeleteActiveAsync(username);
        }

        #endregion
    }
}
