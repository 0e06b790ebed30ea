/*
 * Reads single settings from three options repositories. Each method awaits its repository's
 * GetAsync and returns one field of the loaded options object, so every call loads the whole
 * object again. ConfigureAwait(false) lets each continuation resume without the caller's
 * synchronization context.
 */
using System;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Managers.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;

namespace RENBEBEX.BOL.Managers
{
    public class OptionsManager : IOptionsManager
    {
        private readonly IObjectOptionsRepository _objectOptionsRepository;
        private readonly IDataOptionsRepository _dataOptionsRepository;
        private readonly IEmailAlertOptionsRepository _emailAlertOptionsRepository;

        public OptionsManager(IObjectOptionsRepository objectOptionsRepository, IDataOptionsRepository dataOptionsRepository,
            IEmailAlertOptionsRepository emailAlertOptionsRepository)
        {
            _objectOptionsRepository = objectOptionsRepository;
            _dataOptionsRepository = dataOptionsRepository;
            _emailAlertOptionsRepository = emailAlertOptionsRepository;
        }

        public async Task<double?> GetDefaultLessThanMultiplierAsync()
        {
            ObjectOptions objectOptions = await _objectOptionsRepository.GetAsync().ConfigureAwait(continueOnCapturedContext: false);
            // The value is nullable and is passed on unchanged, null included.
            return objectOptions.DefaultLessThanMultiplier;
        }

        public async Task<bool> GetDataEditCommentRequiredAsync()
        {
            DataOptions dataOptions = await _dataOptionsRepository.GetAsync().ConfigureAwait(continueOnCapturedContext: false);
            // Returns the flag exactly as stored in the data options.
            return dataOptions.RequireDataEditComment;
        }

        public async Task<bool> IsSMSSetupAsync()
        {
            EmailAlertOptions options = await _emailAlertOptionsRepository.GetAsync().ConfigureAwait(continueOnCapturedContext: false);
            // SMS counts as set up whenever SmsProviderDomain holds any text; null and empty both
            // give false.
            return !string.IsNullOrEmpty(options.SmsProviderDomain);
        }
    }
}
