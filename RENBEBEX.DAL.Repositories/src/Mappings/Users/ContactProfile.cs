/*
 * Registers AutoMapper maps between the tblContact database row and the Contact domain model,
 * renaming each column to its domain property in one map that ReverseMap also sets up for the
 * opposite direction. A second map reduces a tblContact row to its integer contact id.
 */
using System.Linq;
using AutoMapper;
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.DAL.Entities.Contacts;

namespace RENBEBEX.DAL.Repositories.Mappings.Users;

public class ContactProfile : BaseAlriViobaseProfile
{
    public ContactProfile()
    {
        // Status is the nullable lStatusID cast to StatusState, so a null id becomes the enum
        // value 0. UpdatedUser is left unset here; only UpdatedUserId is copied.
        CreateMap<tblContact, Contact>()
            .ForMember(
                d => d.Comments,
                o => o.MapFrom(s => s.sComment)
            )
            .ForMember(
                d => d.Id,
                o => o.MapFrom(s => s.lContactID)
            )
            .ForMember(
                d => d.Name,
                o => o.MapFrom(s => s.sContact)
            )
            .ForMember(
                d => d.Street,
                o => o.MapFrom(s => s.sAddress)
            )
            .ForMember(
                d => d.Updated,
                o => o.MapFrom(s => s.dtUpdate)
            )
            .ForMember(
                d => d.Status,
                o => o.MapFrom(s => (StatusState)s.lStatusID.GetValueOrDefault())
            )
            .ForMember(
                d => d.Emails,
                o => o.MapFrom(s => s.sEmail)
            )
            .ForMember(
                d => d.UpdatedUserId,
                o => o.MapFrom(s => s.lUpdateUserID)
            )
            .ForMember(
                d => d.UpdatedUser,
                o => o.Ignore()
            )
            .ForMember(
                d => d.Users,
                o =>
                {
                    // Each linked user row contributes only its lUserID, so Users ends up holding
                    // user ids rather than user objects.
                    o.MapFrom(s => s.Users.Select(x => x.lUserID));
                    // AutoMapper fills the Users collection already on the destination instead of
                    // assigning a new one.
                    o.UseDestinationValue();
                }
            )
            .ReverseMap();

        // Lets AutoMapper turn a tblContact into just its lContactID wherever an int is the
        // destination type.
        CreateMap<tblContact, int>()
            .ConstructUsing(s => s.lContactID);
    }
}
