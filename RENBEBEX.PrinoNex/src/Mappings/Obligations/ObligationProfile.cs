using AutoMapper;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.PrinoNex.Models.Requests.Obligations;
using RENBEBEX.PrinoNex.Models.Responses.Obligations;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.ViewModels.Obligations;

namespace RENBEBEX.PrinoNex.Mappings.Obligations
{
    /// <summary>
    /// Maps obligation business objects to and from the web layer's request, response and view
    /// models.
    /// </summary>
    public class ObligationProfile : Profile
    {
        public ObligationProfile()
        {
            CreateMap<Obligation, ObligationSelectionListResponse>();

            // Nested obligations are never sent in a group request.
            CreateMap<ObligationGroup, ObligationGroupRequest>()
                .ForMember(d => d.Obligations, o => o.Ignore());

            CreateMap<ObligationGroupRequest, ObligationGroup>()
                .ForMember(d => d.Obligations, o => o.Ignore()); //Will automatically be filled in by BL

            CreateMap<ObligationGroup, ObligationGroupResponse>()
                .ForMember(d => d.Obligations, o => { o.UseDestinationValue(); });

            // Condition types are reduced to Id and Name pairs.
            CreateMap<ObligationConditionType, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.Id, s.Name));

            CreateMap<ObligationType, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.Id, s.Name));
            // Issuing authorities map both ways with ObligationItem because both sides share the
            // same members.
            CreateMap<ObligationIssuingAuthority, ObligationItem>().ReverseMap();
            CreateMap<ObligationItem, ObligationConditionType>();

            CreateMap<ObligationConditionTypeRequest, ObligationConditionType>()
                .ForMember(d => d.Deleted, o => o.Ignore()) //Will be filled by SP
                .ForMember(d => d.Id, o => o.Ignore()) //Will be filled by SP
                .ForMember(d => d.Status, o => o.Ignore()) //Will be filled by SP
                .ForMember(d => d.UpdateUserId, o => o.Ignore()); //Will be filled by SP
            CreateMap<ObligationConditionType, ObligationConditionTypeResponse>();

            CreateMap<ObligationRequest, Obligation>()
                .ForMember(d => d.TypeName, o => o.Ignore()) //Will be filled by BL
                .ForMember(d => d.IssuingBodyName, o => o.Ignore()) //Will be filled by BL
                .ForMember(d => d.Deleted, o => o.Ignore()) //Will be filled by SP
                .ForMember(d => d.StatusId, o => o.Ignore()) //Will be filled by SP
                .ForMember(d => d.UpdateUserId, o => o.Ignore()) //Will be filled by SP
                .ForMember(d => d.ComplianceStatus, o => o.Ignore()) //Will be filled by SP
                .ForMember(d => d.Condition, o => o.Ignore())
                .ForMember(d => d.Documents, o =>
                {
                    // The raw document ids are passed through here, and UseDestinationValue keeps
                    // the target's own Documents collection instance.
                    o.MapFrom(s => s.DocumentIds);
                    o.UseDestinationValue();
                }) //will be mapped with DocumentIds in BL
                .ForMember(d => d.Groups, o =>
                {
                    // Each group id becomes a stub ObligationGroup that carries only its Id, so
                    // the business layer gets the links without loading whole groups.
                    // UseDestinationValue fills the Groups collection already on the target
                    // instead of replacing it.
                    o.MapFrom(s => s.GroupIds.Select(id => new ObligationGroup() { Id = id }).ToList());
                    o.UseDestinationValue();
                });

            CreateMap<ObligationCondition, ObligationConditionResponse>()
                .ForMember(d => d.DashboardAccess, o => o.Ignore()) //will be filled by BL
                .ForMember(d => d.SelectionAccess, o => o.Ignore()) //will be filled by BL
                .ForMember(d => d.ObligationName, o => o.Ignore()) //Will be filled by BL
                .ForMember(d => d.ObligationComplianceStatus, o => o.Ignore()) //will be filled by BL
                .ForMember(d => d.UpdateInfo, o =>
                {
                    // The three update fields are grouped into one nested object for the response.
                    o.MapFrom(s => new UpdateInformationResponse()
                    {
                        Date = s.UpdateDate,
                        UserId = s.UpdateUserId,
                        UserName = s.UpdateUsername
                    });
                });

            CreateMap<Obligation, ObligationResponse>()
                .ForMember(d => d.GroupIds, o => o.MapFrom(s => s.Groups.Select(g => g.Id)))
                .ForMember(d => d.DocumentIds, o => o.MapFrom(s => s.Documents.Select(d => d.Id)))
                .ForMember(d => d.Status, o => o.MapFrom(s => s.StatusId))
                .ForMember(d => d.UpdateInfo, o =>
                {
                    // The obligation's timestamp comes from Update, while conditions read it from
                    // UpdateDate.
                    o.MapFrom(s => new UpdateInformationResponse()
                    {
                        Date = s.Update,
                        UserId = s.UpdateUserId,
                        UserName = s.UpdateUsername
                    });
                });
            CreateMap<ObligationConditionRequest, ObligationCondition>()
                .ForMember(d => d.Documents, o =>
                {
                    o.MapFrom(s => s.DocumentIds);
                    o.UseDestinationValue();
                }) //will be mapped with DocumentIds in BL
                .ForMember(d => d.Status, o => o.Ignore()) //Will be filled by SP
                .ForMember(d => d.ConditionStatus, o => o.Ignore()) //Will be filled by SP
                .ForMember(d => d.UpdateUserId, o => o.Ignore()); //Will be filled by SP
            CreateMap<Obligation, KeyValuePair<int, string>>()
                .ConstructUsing(type => new KeyValuePair<int, string>(type.Id, type.Name));

            CreateMap<ObligationTypeRequest, ObligationType>();
            CreateMap<ObligationItem, ObligationType>();

            CreateMap<ObligationStatus, ObligationStatusResponse>();
            CreateMap<ObligationConditionBreakdown, ObligationConditionBreakdownResponse>();
        }
    }
}
