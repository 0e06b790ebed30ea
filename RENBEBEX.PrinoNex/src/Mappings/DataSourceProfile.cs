/*
 * Defines AutoMapper conversions in two directions: an incoming DataSourceRequest is mapped onto a
 * domain DataSource, and a DataSource is mapped to a DataSourceResponse for the API.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.DataSources;
using RENBEBEX.PrinoNex.Models.Api.Request.DataSources;
using RENBEBEX.PrinoNex.Models.Api.Response.Application;
using RENBEBEX.PrinoNex.Models.Api.Response.DataSources;

namespace RENBEBEX.PrinoNex.Mappings
{
    public class DataSourceProfile : Profile
    {
        public DataSourceProfile()
        {
            // The update audit fields and Status are ignored, so the request never sets them and
            // an existing entity being mapped onto keeps its current values.
            CreateMap<DataSourceRequest, DataSource>()
                .ForMember(d => d.UpdateUserId, o => o.Ignore())
                .ForMember(d => d.UpdateDate, o => o.Ignore())
                .ForMember(d => d.UpdateUsername, o => o.Ignore())
                .ForMember(d => d.Status, o => o.Ignore())
                .ForMember(d => d.DataSourceFamilies, o =>
                {
                    o.MapFrom(s => s.DataSourceFamilies);
                    // UseDestinationValue keeps the destination's existing collection instance and
                    // maps the source items into it, instead of assigning a new collection.
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Aliases, o =>
                {
                    o.MapFrom(s => s.Aliases);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.UserDefinedValues, o =>
                {
                    o.MapFrom(s => s.UserDefinedValues);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Documents, o =>
                {
                    // Document ids become Documents, so AutoMapper must be able to convert each id
                    // element to the document element type.
                    o.MapFrom(s => s.DocumentIds);
                    o.UseDestinationValue();
                });


            // The three separate update fields on the domain object are gathered into one
            // UpdateInformationResponse in UpdateInfo.
            CreateMap<DataSource, DataSourceResponse>()
                .ForMember(d => d.Aliases, o =>
                {
                    o.MapFrom(s => s.Aliases);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new UpdateInformationResponse
                {
                    Date = s.UpdateDate,
                    UserId = s.UpdateUserId,
                    UserName = s.UpdateUsername
                }))
                .ForMember(d => d.UserDefinedValues, o =>
                {
                    o.MapFrom(s => s.UserDefinedValues);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.Documents, o =>
                {
                    o.MapFrom(s => s.Documents);
                    o.UseDestinationValue();
                });
        }
    }
}
