/*
 * Defines AutoMapper maps between the Contact domain entity and the contact request and response
 * models, plus a two-way map with id/name pairs. Request maps skip the update fields and Status,
 * so mapping onto an existing Contact leaves those values as they were.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.PrinoNex.Models.Requests.Contacts;
using RENBEBEX.PrinoNex.Models.Responses.Contacts;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Mappings.Users
{
    public class ContactProfile : Profile
    {
        public ContactProfile()
        {
            #region Response Classes

            // KeyValuePair has no settable properties, so the pair is built directly; Id 5 with
            // Name "A" becomes (5, "A").
            CreateMap<Contact, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.Id, s.Name));
            CreateMap<KeyValuePair<int, string>, Contact>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.Key))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.Value));
            // Users is ignored, so summary responses leave it at its default.
            CreateMap<Contact, ContactResponse>()
                .ForMember(d => d.Users, o => o.Ignore());
            CreateMap<Contact, ContactDetailResponse>()
                .ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new UpdateInformationResponse() { Date = s.Updated, UserId = s.UpdatedUserId, UserName = s.UpdatedUser}))
                .ForMember(d => d.Users, o =>
                {
                    o.MapFrom(s => s.Users);
                    // Items are mapped into the destination's existing Users collection instead of
                    // a new one.
                    o.UseDestinationValue();
                });

            #endregion

            #region Request Classes

            CreateMap<ContactRequest, Contact>()
                .ForMember(d => d.Updated, o => o.Ignore())
                .ForMember(d => d.UpdatedUserId, o => o.Ignore())
                .ForMember(d => d.UpdatedUser, o => o.Ignore())
                .ForMember(d => d.Status, o => o.Ignore())
                .ForMember(d => d.Users, o =>
                {
                    o.MapFrom(s => s.Users);
                    o.UseDestinationValue();
                });

            #endregion



        }
    }
}
