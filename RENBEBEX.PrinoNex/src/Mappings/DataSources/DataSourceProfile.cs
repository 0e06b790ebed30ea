/*
 * Registers two AutoMapper maps: request to domain entity, skipping audit and status fields and
 * filling existing collections, and entity to response, folding the flat update fields into one
 * nested object.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.DataSources;
using RENBEBEX.PrinoNex.Models.Requests.Aliases;
using RENBEBEX.PrinoNex.Models.Requests.DataSources;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.DataSources;

namespace RENBEBEX.PrinoNex.Mappings.DataSources
{
    /// <summary>
    /// DataSourceProfile object used with AutoMapper to tranform request/response and entity objects.
    /// </summary>
    public class DataSourceProfile : Profile
    {
        public DataSourceProfile()
        {
            // Update user, date, username and status are ignored so a request cannot set them;
            // mapping onto an existing entity keeps its values.
            CreateMap<DataSourceRequest, DataSource>()
                .ForMember(d => d.UpdateUserId, map => map.Ignore())
                .ForMember(d => d.UpdateDate, map => map.Ignore())
                .ForMember(d => d.UpdateUsername, map => map.Ignore())
                .ForMember(d => d.Status, map => map.Ignore())
                .ForMember(d => d.DataSourceFamilies, map => {
                    map.MapFrom(s => s.DataSourceFamilies);
                    // UseDestinationValue makes AutoMapper fill the collection already on the
                    // entity rather than assign a new one, keeping that instance.
                    map.UseDestinationValue();
                })
                .ForMember(d => d.Aliases, map => {
                    map.MapFrom(s => s.Aliases);
                    map.UseDestinationValue();
                })
                .ForMember(d => d.UserDefinedValues, map => {
                    map.MapFrom(s => s.UserDefinedValues);
                    map.UseDestinationValue();
                })
                .ForMember(d => d.Documents, map => {
                    // The request carries only document ids, which feed the entity's Documents
                    // collection.
                    map.MapFrom(s => s.DocumentIds);
                    map.UseDestinationValue();
                });

            // UpdateInfo is built as a new object from the entity's UpdateDate, UpdateUserId and
            // UpdateUsername.
            CreateMap<DataSource, DataSourceResponse>()
                .ForMember(d => d.Aliases, map => {
                    map.MapFrom(s => s.Aliases);
                    map.UseDestinationValue();
                })
                .ForMember(d => d.UpdateInfo, map => map.MapFrom(s => new UpdateInformationResponse
                {
                    Date = s.UpdateDate,
                    UserId = s.UpdateUserId,
                    UserName = s.UpdateUsername
                }))
                .ForMember(d => d.UserDefinedValues, map => {
                    map.MapFrom(s => s.UserDefinedValues);
                    map.UseDestinationValue();
                })
                .ForMember(d => d.Documents, map => {
                    map.MapFrom(s => s.Documents);
                    map.UseDestinationValue();
                });
        }
    }
}
