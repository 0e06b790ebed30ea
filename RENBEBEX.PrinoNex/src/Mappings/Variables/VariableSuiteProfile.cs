/*
 * Registers AutoMapper maps that turn variable suite domain objects and list items into response
 * models, and turn incoming requests back into domain suites. The maps run only once the profile
 * is loaded into an AutoMapper configuration.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.VariableSuites;
using RENBEBEX.PrinoNex.Models.Requests.Variables;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Variables;

namespace RENBEBEX.PrinoNex.Mappings.Variables
{
    public class VariableSuiteProfile : Profile
    {
        public VariableSuiteProfile()
        {
            // The detailed response's Variables member is filled from the suite's VariableIds,
            // because the member names do not match.
            CreateMap<VariableSuite, VariableSuiteDetailedResponse>()
                .ForMember(d => d.Variables, o => o.MapFrom(s => s.VariableIds));

            // List items leave Variables unset, so the detailed response built from one has no
            // variable data mapped.
            CreateMap<VariableSuiteListItem, VariableSuiteDetailedResponse>()
                .ForMember(d => d.Variables, o => o.Ignore());

            CreateMap<VariableSuiteListItem, VariableSuiteListItemResponse>();

            // The three flat update fields are gathered into one nested UpdateInformationResponse.
            CreateMap<VariableSuite, VariableSuiteResponse>()
                .ForMember(d => d.UpdateInfo, o => o.MapFrom(s =>
                    new UpdateInformationResponse
                    {
                        Date = s.UpdateDate,
                        UserId = s.UpdateUserId,
                        UserName = s.UpdateUserName
                    }
                ))
                .ForMember(d => d.VariableIds, o =>
                {
                    // UseDestinationValue maps into the collection already on the destination
                    // instead of assigning a new one.
                    o.MapFrom(s => s.VariableIds);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.UserDefinedValues, o =>
                {
                    o.MapFrom(s => s.UserDefinedValues);
                    o.UseDestinationValue();
                });

            // Update audit fields and Status are ignored, so a request never overwrites them on
            // the domain suite.
            CreateMap<VariableSuiteRequest, VariableSuite>()
                .ForMember(d => d.UpdateUserId, o => o.Ignore())
                .ForMember(d => d.UpdateUserName, o => o.Ignore())
                .ForMember(d => d.UpdateDate, o => o.Ignore())
                .ForMember(d => d.Status, o => o.Ignore())
                .ForMember(d => d.VariableIds, o =>
                {
                    o.MapFrom(s => s.VariableIds);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.UserDefinedValues, o =>
                {
                    o.MapFrom(s => s.UserDefinedValues);
                    o.UseDestinationValue();
                });
        }
    }
}
