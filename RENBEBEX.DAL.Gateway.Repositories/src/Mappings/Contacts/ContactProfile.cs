/*
 * Configures AutoMapper to turn contact table rows into Contact domain objects by renaming the
 * prefixed columns to domain properties, and ReverseMap also registers the opposite direction.
 */
using System.Linq;
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.DAL.Entities.Contacts;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings.Contacts
{
    public class ContactProfile : BaseAlriViobaseProfile
    {

        public ContactProfile()
        {
            CreateMap<tblContact, Contact>()
                .ForMember(d => d.Comments, o => { o.MapFrom(s => s.sComment); })
                .ForMember(d => d.Id, o => { o.MapFrom(s => s.lContactID); })
                .ForMember(d => d.Name, o => { o.MapFrom(s => s.sContact); })
                .ForMember(d => d.Street, o => { o.MapFrom(s => s.sAddress); })
                .ForMember(d => d.Updated, o => { o.MapFrom(s => s.dtUpdate); })
                .ForMember(d => d.Status, o => { o.MapFrom(s => s.lStatusID.HasValue ? (StatusState)s.lStatusID : StatusState.NA); })
                .ForMember(d => d.Emails, o => { o.MapFrom(s => s.sEmail); })
                .ForMember(d => d.UpdatedUserId, o => { o.MapFrom(s => s.lUpdateUserID); })
                .ForMember(d => d.UpdatedUser, o => { o.Ignore(); })
                .ForMember(d => d.Users, o => { o.MapFrom(s => s.Users.Select(s => s.lUserID)); })
                .ReverseMap();
        }
    }
}
