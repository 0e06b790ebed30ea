/*
 * Registers an AutoMapper map from the email account options request to the domain options.
 * SettingsLocation is fixed to "EmailAlerts", and the incoming-mail members are ignored.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.PrinoNex.Models.Api.Request.Options;

namespace RENBEBEX.PrinoNex.Mappings.Options
{
    public class EmailAccountOptionsProfile : Profile
    {
        public EmailAccountOptionsProfile()
        {
            CreateMap<EmailAccountOptionsRequest, EmailAccountOptions>()
                .ForMember(d => d.SettingsLocation, o => o.MapFrom(_ => "EmailAlerts"))
                .ForMember(d => d.IncomingServer, o => o.Ignore())
                .ForMember(d => d.IncomingProtocol, o => o.Ignore())
                .ForMember(d => d.IncomingPort, o => o.Ignore())
                .ForMember(d => d.RemoveFromServer, o => o.Ignore())
                .ForMember(d => d.DownloadFrom, o => o.Ignore());
        }
    }
}
