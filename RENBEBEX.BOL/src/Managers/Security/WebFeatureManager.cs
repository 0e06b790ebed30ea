/*
 * Persists packages, features and web features through the web feature repository, encrypting the
 * stored grant data with the encryptor. It also forwards audit entries for additions and removals.
 * A positive grant count saves the object, while zero or a negative count removes it from the
 * repository instead.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using RENBEBEX.BOL.Interfaces.Services.Security;

namespace RENBEBEX.BOL.Managers.Security
{
    public class WebFeatureManager : IWebFeatureManager
    {
        #region Fields

        private readonly IEncryptor _encryptor;
        private readonly IWebFeatureRepository _webFeatureRepository;

        #endregion

        #region Constructors

        public WebFeatureManager(
            IEncryptor encryptor,
            IWebFeatureRepository webFeatureRepository)
        {
            _encryptor = encryptor;
            _webFeatureRepository = webFeatureRepository;
        }

        #endregion

        #region Public

        /// <summary>
        /// The granted string and the assigned-to string are encrypted separately and passed
        /// alongside the package. A package with Granted 0 is removed even if users are still
        /// listed in AssignedTo.
        /// </summary>
        public async Task SaveAsync(Package package)
        {
            if (package.Granted > 0)
            {
                await _webFeatureRepository.AddAsync(package, _encryptor.Encrypt(package.GrantedString), _encryptor.Encrypt(package.AssignedToString)).ConfigureAwait(false);
            }
            else
            {
                await _webFeatureRepository.RemoveAsync(package).ConfigureAwait(false);
            }
        }

        public async Task SaveAsync(Feature feature)
        {
            if (feature.Granted > 0)
            {
                await _webFeatureRepository.AddAsync(feature, _encryptor.Encrypt(feature.GrantedString), _encryptor.Encrypt(feature.AssignedToString)).ConfigureAwait(false);
            }
            else
            {
                await _webFeatureRepository.RemoveAsync(feature).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Here the check uses Total, and the whole object's string form is encrypted into
        /// GrantedData before the add. The repository therefore receives a populated object rather
        /// than separate encrypted values.
        /// </summary>
        public Task SaveAsync(WebFeature webFeature)
        {
            if (webFeature.Total > 0)
            {
                webFeature.GrantedData = _encryptor.Encrypt(webFeature.ToString());
                return _webFeatureRepository.AddAsync(webFeature);
            }
            else
            {
                return _webFeatureRepository.RemoveAsync(webFeature);
            }
        }

        /// <summary>
        /// The audit methods pass straight through to the repository. The principalities identify
        /// who made the change; UserFeatureAccessManager supplies its acting user here.
        /// </summary>
        public Task AuditAddAsync(FeatureCode featureCode, Guid userId, UserPrincipalities userPrincipalities)
        {
            return _webFeatureRepository.AuditAddAsync(featureCode, userId, userPrincipalities);
        }

        public Task AuditAddAsync(PackageCode packageCode, Guid userId, UserPrincipalities userPrincipalities)
        {
            return _webFeatureRepository.AuditAddAsync(packageCode, userId, userPrincipalities);
        }

        public Task AuditRemoveAsync(FeatureCode featureCode, Guid userId, UserPrincipalities userPrincipalities)
        {
            return _webFeatureRepository.AuditRemoveAsync(featureCode, userId, userPrincipalities);
        }

        public Task AuditRemoveAsync(PackageCode packageCode, Guid userId, UserPrincipalities userPrincipalities)
        {
            return _webFeatureRepository.AuditRemoveAsync(packageCode, userId, userPrincipalities);
        }

        #endregion
    }
}
