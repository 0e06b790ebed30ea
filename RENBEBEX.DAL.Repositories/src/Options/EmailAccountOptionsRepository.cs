/*
 * Loads, saves and deletes the email account settings through dedicated context methods rather
 * than tblOptions rows. GetAsync maps the result of GetEmailAccountSettings to EmailAccountOptions
 * with AutoMapper. UpdateAsync passes every field to SaveEmailAccountSettings, and DeleteAsync
 * calls DeleteEmailAccountSettings with no arguments.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Options
{
    public class EmailAccountOptionsRepository : BaseRepository, IEmailAccountOptionsRepository
    {
        private readonly IMapper _mapper;

        public EmailAccountOptionsRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<EmailAccountOptions> GetAsync() => AsyncHelper.Async(() =>
        {
            var emailAccountSettingsResult = Context.GetEmailAccountSettings();

            return _mapper.Map<EmailAccountOptions>(emailAccountSettingsResult);
        });        

        public Task UpdateAsync(EmailAccountOptions options) => AsyncHelper.Async(() =>
        {
            // The arguments are positional, so their order must match the parameter order of
            // SaveEmailAccountSettings. The enum properties IncomingProtocol and Encryption are
            // sent as their underlying int values.
            Context.SaveEmailAccountSettings
            (
                options.AccountName,
                options.AgentName,
                options.Password,
                options.SMTPServer,
                options.Footer,
                options.EmailAddress,
                options.Authentication,
                options.IncomingServer,
                (int)options.IncomingProtocol,
                options.IncomingPort,
                options.OutgoingPort,
                options.RemoveFromServer,
                (int)options.Encryption,
                options.OutgoingClientId,
                options.OutgoingInstanceId,
                options.OutgoingUserId,
                options.OutgoingCertificateThumbprint
            );
        });

        public Task DeleteAsync() => AsyncHelper.Async(() =>
        {
            Context.DeleteEmailAccountSettings();
        });
    }
}
