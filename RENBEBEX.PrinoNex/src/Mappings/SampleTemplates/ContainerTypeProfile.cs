/*
 * AutoMapper profile that turns container type requests, both the create and the validate kind,
 * into the domain ContainerType and turns that domain type into its response model. The response
 * gathers the flat update date, user id and user name into one nested UpdateInfo object.
 */
using System.Linq.Expressions;
using AutoMapper;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.PrinoNex.Models.Requests.SampleTemplates;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.SampleTemplates;
using ContainerTypeRequest = RENBEBEX.PrinoNex.Models.Api.Request.SampleTemplates.ContainerTypeRequest;

namespace RENBEBEX.PrinoNex.Mappings.SampleTemplates
{
    public class ContainerTypeProfile : Profile
    {
        public ContainerTypeProfile()
        {
            // ContainerTypeRequest is the alias for the Api.Request type, not a type from the
            // Models.Requests namespace.
            CreateMap<ContainerTypeRequest, ContainerType>();
            CreateMap<ContainerType, ContainerTypeResponse>()
                .ForMember(d => d.UpdateInfo, s => s.MapFrom(s => new UpdateInformationResponse
                {
                    Date = s.UpdateDate,
                    UserId = s.UpdateUserId,
                    UserName = s.UpdateUsername,
                })); ;
            // The validate request maps onto the same domain type by matching member names.
            CreateMap<ValidateContainerTypeRequest, ContainerType>();
        }
    }
}
