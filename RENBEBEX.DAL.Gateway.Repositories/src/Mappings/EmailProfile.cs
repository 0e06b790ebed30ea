/*
 * Turns an email account settings row into AccountSettings, filling in its outgoing sender and
 * credential details.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings
{
    public class EmailProfile : BaseAlriViobaseProfile
    {
        public EmailProfile()
        {
            // Only the Outgoing members are named here; any other AccountSettings member is filled
            // by AutoMapper only where the row has a member of the same name.
            CreateMap<tblEmailAccountSetting, AccountSettings>()
                .ForMember(d => d.OutgoingAccountName, o => o.MapFrom(s => s.sAccountName))
                .ForMember(d => d.OutgoingAuthentication, o => o.MapFrom(s => s.lAuthentication))
                .ForMember(d => d.OutgoingEncryption, o => o.MapFrom(s => s.yEncryption))
                .ForMember(d => d.OutgoingFromEmail, o => o.MapFrom(s => s.sEmailAddress))
                .ForMember(d => d.OutgoingFromName, o => o.MapFrom(s => s.sAgentName))
                .ForMember(d => d.OutgoingPassword, o => o.MapFrom(s => s.sPassword))
                ;
        }
    }
}
