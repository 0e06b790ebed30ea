/*
 * Defines AutoMapper conversions between the sample point domain object and the API request and
 * response models. Domain sample points map to an id/long-name pair, to a detailed response with
 * the site names flattened in, and to a full response with the audit fields bundled. Tree nodes
 * map by matching member names. Requests map back into domain objects without touching audit
 * fields, status or site. Collection and nested members use UseDestinationValue, so AutoMapper
 * fills the instance already on the destination instead of assigning a new one.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.PrinoNex.Models.Requests.SamplePoints;
using RENBEBEX.PrinoNex.Models.Responses.Aliases;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.SamplePoints;
using SamplePointRequest = RENBEBEX.PrinoNex.Models.Requests.SamplePoints.SamplePointRequest;
using TreeNodeItemResponse = RENBEBEX.PrinoNex.Models.Api.Response.SamplePoints.TreeNodeItemResponse;

namespace RENBEBEX.PrinoNex.Mappings.SamplePoints
{
    public class SamplePointProfile : Profile
    {
        public SamplePointProfile()
        {
            // Only Id and LongName go into the pair; for example a sample point with Id 7 becomes
            // the key 7 with its long name as the value.
            CreateMap<RENBEBEX.BOL.Domain.SamplePoints.SamplePoint, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.Id, s.LongName));
            // With a null Site, the two site name members come out null instead of throwing,
            // because AutoMapper guards expression-based MapFrom against null references.
            CreateMap<RENBEBEX.BOL.Domain.SamplePoints.SamplePoint, SamplePointDetailedResponse>()
                .ForMember(d => d.SiteShortName, o => o.MapFrom(s => s.Site.ShortName))
                .ForMember(d => d.SiteLongName, o => o.MapFrom(s => s.Site.LongName));
            // No member options, so only members whose names match between the two types are
            // copied.
            CreateMap<TreeNodeItem, TreeNodeItemResponse>();
            // The ignored members keep whatever the destination already holds. When mapping onto
            // an existing entity, its audit fields, status and site survive the update. On a fresh
            // object they stay at their defaults.
            CreateMap<SamplePointRequest, RENBEBEX.BOL.Domain.SamplePoints.SamplePoint>()
                .ForMember(d => d.UpdateUserId, o => o.Ignore())
                .ForMember(d => d.UpdateDate, o => o.Ignore())
                .ForMember(d => d.Status, o => o.Ignore())
                .ForMember(d => d.UpdateUsername, o => o.Ignore())
                .ForMember(d => d.Site, o => o.Ignore())
                .ForMember(d => d.ThresholdIds,
                    o =>
                    {
                        // UseDestinationValue makes AutoMapper map into the collection already on
                        // the destination entity rather than replacing it, so the entity keeps its
                        // own collection instance.
                        o.MapFrom(s => s.ThresholdIds);
                        o.UseDestinationValue();
                    })
                .ForMember(d => d.Calculations,
                    o =>
                    {
                        o.MapFrom(s => s.Calculations);
                        o.UseDestinationValue();
                    })
                .ForMember(d => d.CalculationGroupIds,
                    o =>
                    {
                        o.MapFrom(s => s.CalculationGroupIds);
                        o.UseDestinationValue();
                    })
                .ForMember(d => d.SamplePointGroupIds,
                    o =>
                    {
                        o.MapFrom(s => s.SamplePointGroupIds);
                        o.UseDestinationValue();
                    })
                .ForMember(d => d.Aliases,
                    o =>
                    {
                        o.MapFrom(s => s.Aliases);
                        o.UseDestinationValue();
                    })
                .ForMember(d => d.UserDefinedValues,
                    o =>
                    {
                        o.MapFrom(s => s.UserDefinedValues);
                        o.UseDestinationValue();
                    })
                .ForMember(d => d.Documents,
                    o =>
                    {
                        // The request's document ids feed the Documents member, so each element is
                        // converted from an id to the Documents element type by whatever map
                        // AutoMapper has for that pairing.
                        o.MapFrom(s => s.DocumentIds);
                        o.UseDestinationValue();
                    })
                .ForMember(d => d.Lithology,
                    o =>
                    {
                        // Lithology, Construction and Fill are mapped into the destination's
                        // existing values like the collections, so those nested objects are not
                        // swapped for new instances.
                        o.MapFrom(s => s.Lithology);
                        o.UseDestinationValue();
                    })
                .ForMember(d => d.Construction,
                    o =>
                    {
                        o.MapFrom(s => s.Construction);
                        o.UseDestinationValue();
                    })
                .ForMember(d => d.Fill,
                    o =>
                    {
                        o.MapFrom(s => s.Fill);
                        o.UseDestinationValue();
                    })
                ;
            // UpdateInfo gathers the three separate audit fields into one new nested object on
            // each mapping. The remaining members reuse destination values exactly as in the
            // request map.
            CreateMap<RENBEBEX.BOL.Domain.SamplePoints.SamplePoint, SamplePointResponse>()
                .ForMember(d => d.UpdateInfo,
                    o => o.MapFrom(s => new UpdateInformationResponse
                    {
                        Date = s.UpdateDate,
                        UserId = s.UpdateUserId,
                        UserName = s.UpdateUsername
                    }))
                .ForMember(d => d.Calculations,
                    o =>
                    {
                        o.MapFrom(s => s.Calculations);
                        o.UseDestinationValue();
                    })
                .ForMember(d => d.ThresholdIds,
                    o =>
                    {
                        o.MapFrom(s => s.ThresholdIds);
                        o.UseDestinationValue();
                    })
                .ForMember(d => d.CalculationGroupIds,
                    o =>
                    {
                        o.MapFrom(s => s.CalculationGroupIds);
                        o.UseDestinationValue();
                    })
                .ForMember(d => d.Aliases,
                    o =>
                    {
                        o.MapFrom(s => s.Aliases);
                        o.UseDestinationValue();
                    })
                .ForMember(d => d.UserDefinedValues,
                    o =>
                    {
                        o.MapFrom(s => s.UserDefinedValues);
                        o.UseDestinationValue();
                    })
                .ForMember(d => d.Documents,
                    o =>
                    {
                        // Here Documents maps from the domain's Documents, not from ids as in the
                        // request map, so the response carries the domain documents' mapped form.
                        o.MapFrom(s => s.Documents);
                        o.UseDestinationValue();
                    })
                .ForMember(d => d.Lithology,
                    o =>
                    {
                        o.MapFrom(s => s.Lithology);
                        o.UseDestinationValue();
                    })
                .ForMember(d => d.Construction,
                    o =>
                    {
                        o.MapFrom(s => s.Construction);
                        o.UseDestinationValue();
                    })
                .ForMember(d => d.Fill,
                    o =>
                    {
                        o.MapFrom(s => s.Fill);
                        o.UseDestinationValue();
                    });
        }
    }
}
