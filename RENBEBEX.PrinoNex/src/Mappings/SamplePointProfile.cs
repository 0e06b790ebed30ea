/*
 * AutoMapper profile that sets up how sample point domain objects convert to and from the API
 * models: to id/name pairs, to detailed and plain responses, and from a request back into a domain
 * object. Tree nodes are also mapped to their response type. Every mapping is declared in the
 * constructor, and each CreateMap call only registers a rule.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.PrinoNex.Models.Api.Request.SamplePoints;
using RENBEBEX.PrinoNex.Models.Api.Response.SamplePoints;
using RENBEBEX.PrinoNex.Models.Api.Request.Aliases;

namespace RENBEBEX.PrinoNex.Mappings

{
    public class SamplePointProfile : Profile
    {
        public SamplePointProfile()
        {
            // KeyValuePair has read-only Key and Value, so the pair is built in ConstructUsing; a
            // sample point with Id 7 and LongName "North" becomes (7, "North").
            CreateMap<BOL.Domain.SamplePoints.SamplePoint, KeyValuePair<int, string>>().ConstructUsing(s => new KeyValuePair<int, string>(s.Id, s.LongName));

            CreateMap<BOL.Domain.SamplePoints.SamplePoint, Models.Api.Response.SamplePointDetailedResponse>();

            // Resposta da Arvore de samplePoints
            CreateMap<TreeNodeItem, Models.Api.Response.SamplePoints.TreeNodeItemResponse>();

            // Status, Site and the three update fields are ignored, so they keep whatever the
            // destination already holds. When mapping onto a loaded entity, request data cannot
            // overwrite them. UseDestinationValue makes AutoMapper fill the destination's existing
            // collections and nested objects instead of assigning new instances. Documents takes
            // its values from DocumentIds because the names differ.
            CreateMap<SamplePointRequest, BOL.Domain.SamplePoints.SamplePoint>()
                .ForMember(d => d.UpdateUserId, o => o.Ignore())
                .ForMember(d => d.UpdateDate, o => o.Ignore())
                .ForMember(d => d.Status, o => o.Ignore())
                .ForMember(d => d.UpdateUsername, o => o.Ignore())
                .ForMember(d => d.Site, o => o.Ignore())
                .ForMember(d => d.ThresholdIds, o => { o.MapFrom(s => s.ThresholdIds); o.UseDestinationValue(); })
                .ForMember(d => d.Calculations, o => { o.MapFrom(s => s.Calculations); o.UseDestinationValue(); })
                .ForMember(d => d.CalculationGroupIds, o => { o.MapFrom(s => s.CalculationGroupIds); o.UseDestinationValue(); })
                .ForMember(d => d.SamplePointGroupIds, o => { o.MapFrom(s => s.SamplePointGroupIds); o.UseDestinationValue(); })
                .ForMember(d => d.Aliases, o => { o.MapFrom(s => s.Aliases); o.UseDestinationValue(); })
                .ForMember(d => d.UserDefinedValues, o => { o.MapFrom(s => s.UserDefinedValues); o.UseDestinationValue(); })
                .ForMember(d => d.Documents, o => { o.MapFrom(s => s.DocumentIds); o.UseDestinationValue(); })
                .ForMember(d => d.Lithology, o => { o.MapFrom(s => s.Lithology); o.UseDestinationValue(); })
                .ForMember(d => d.Construction, o => { o.MapFrom(s => s.Construction); o.UseDestinationValue(); })
                .ForMember(d => d.Fill, o => { o.MapFrom(s => s.Fill); o.UseDestinationValue(); });

            // UpdateInfo packs the three flat update fields into one nested object, so UpdateDate,
            // UpdateUserId and UpdateUsername become UpdateInfo.Date, UserId and UserName. Here
            // Documents maps from Documents, not from ids.
            CreateMap<BOL.Domain.SamplePoints.SamplePoint, SamplePointResponse>()
                .ForMember(d => d.UpdateInfo, o => { o.MapFrom(s => new Models.Api.Response.Application.UpdateInformationResponse
                {
                    Date = s.UpdateDate,
                    UserId = s.UpdateUserId,
                    UserName = s.UpdateUsername
                }); })
                .ForMember(d => d.Calculations, o => { o.MapFrom(s => s.Calculations); o.UseDestinationValue(); })
                .ForMember(d => d.ThresholdIds, o => { o.MapFrom(s => s.ThresholdIds); o.UseDestinationValue(); })
                .ForMember(d => d.CalculationGroupIds, o => { o.MapFrom(s => s.CalculationGroupIds); o.UseDestinationValue(); })
                .ForMember(d => d.Aliases, o => { o.MapFrom(s => s.Aliases); o.UseDestinationValue(); })
                .ForMember(d => d.UserDefinedValues, o => { o.MapFrom(s => s.UserDefinedValues); o.UseDestinationValue(); })
                .ForMember(d => d.Documents, o => { o.MapFrom(s => s.Documents); o.UseDestinationValue(); })
                .ForMember(d => d.Lithology, o => { o.MapFrom(s => s.Lithology); o.UseDestinationValue(); })
                .ForMember(d => d.Construction, o => { o.MapFrom(s => s.Construction); o.UseDestinationValue(); })
                .ForMember(d => d.Fill, o => { o.MapFrom(s => s.Fill); o.UseDestinationValue(); });
        }
    }
}
