/*
 * Reads and writes the email alert settings stored as tblOptions text rows under fixed sDefault
 * labels. GetAsync converts each row's sLocal text to a string or an int through the conversion
 * service. UpdateAsync first corrects an interval below one minute, then saves all four values
 * with usp_SaveOptionValue under the same labels.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Services.Options;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Options
{
    public class EmailAlertOptionsRepository : BaseRepository, IEmailAlertOptionsRepository
    {
        private readonly IOptionsTypeConversionService _optionsTypeConversionService;

        public EmailAlertOptionsRepository(System.Lazy<DataDBContext> lazyContext, IOptionsTypeConversionService optionsTypeConversionService) : base(lazyContext)
        {
            _optionsTypeConversionService = optionsTypeConversionService;
        }

        public Task<EmailAlertOptions> GetAsync() => AsyncHelper.Async(() =>
        {
            var emailAlertOptions = new EmailAlertOptions
            {
                DefaultFormat = _optionsTypeConversionService.ToString(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Email Alert Default Format")?.sLocal),
                NonFileAlertIntervalMins = _optionsTypeConversionService.ToInt(Context.tblOptions.FirstOrDefault(o => o.sDefault == "Non file related Email Alert Interval (minutes)")?.sLocal),
                SmsProviderDomain = _optionsTypeConversionService.ToString(Context.tblOptions.FirstOrDefault(o => o.sDefault == "EmailToSMSDomain")?.sLocal),
                CcContactId = _optionsTypeConversionService.ToInt(Context.tblOptions.FirstOrDefault(o => o.sDefault == "CC for all Emails")?.sLocal),
            };

            return emailAlertOptions;
        });

        public Task UpdateAsync(EmailAlertOptions options)
        {
            // This check runs synchronously, before the task is created, and it changes the
            // caller's options object itself. A value of 0 or -5 becomes 30 and is saved as 30; a
            // value of 1 or more is kept as given.
            if (options.NonFileAlertIntervalMins < 1)
            {
                options.NonFileAlertIntervalMins = 30;
            }

            return AsyncHelper.Async(() =>
            {
                // DefaultFormat and SmsProviderDomain are saved as given, without passing through
                // the conversion service that handles the two int settings.
                Context.usp_SaveOptionValue("Email Alert Default Format", options.DefaultFormat, string.Empty);
                Context.usp_SaveOptionValue("Non file related Email Alert Interval (minutes)", _optionsTypeConversionService.FromInt(options.NonFileAlertIntervalMins), string.Empty);
                Context.usp_SaveOptionValue("EmailToSMSDomain", options.SmsProviderDomain, string.Empty);
                Context.usp_SaveOptionValue("CC for all Emails", _optionsTypeConversionService.FromInt(options.CcContactId), string.Empty);
            });
        }
    }
}
