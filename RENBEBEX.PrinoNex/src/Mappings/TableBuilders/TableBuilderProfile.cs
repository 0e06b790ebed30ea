/*
 * Maps table builder domain objects to API responses and a save request back to a TableBuilder.
 * Groupings, builders, columns and ordered columns each become their response types. Nested
 * collections are mapped into the collections the destination already holds. The response gathers
 * the separate update date and user fields into one UpdateInfo object. The request map skips the
 * audit, column, stored procedure and owner members.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.TableBuilders;
using RENBEBEX.PrinoNex.Models.Requests.TableBuilders;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.TableBuilders;

namespace RENBEBEX.PrinoNex.Mappings.TableBuilders
{
    public class TableBuilderProfile : BaseDatabaseProfile
    {
        public TableBuilderProfile()
        {
            #region Responses

            CreateMap<TableBuilderSelectedColumn, SelectedColumnResponse>();

            CreateMap<TableBuilderGrouping, TableBuilderGroupingResponse>()
                .ForMember(d => d.Builders, o =>
                {
                    o.MapFrom(s => s.Builders);
                    o.UseDestinationValue();
                });

            CreateMap<TableBuilder, TableBuilderResponse>()
                .ForMember(d => d.Columns, o =>
                {
                    o.UseDestinationValue();
                    o.MapFrom(s => s.Columns);
                })
                .ForMember(d => d.SelectedColumns, o =>
                {
                    o.UseDestinationValue();
                    o.MapFrom(s => s.SelectedColumns);
                })
                .ForMember(d => d.UpdateInfo, o =>
                {
                    // Builds the nested object from three flat fields: UpdateDate becomes Date,
                    // UpdatedBy becomes UserId and UpdatedByName becomes UserName.
                    o.MapFrom(s => new UpdateInformationResponse
                    {
                        Date = s.UpdateDate,
                        UserId = s.UpdatedBy,
                        UserName = s.UpdatedByName
                    });
                });

            CreateMap<TableBuilderColumn, TableBuilderColumnResponse>();

            CreateMap<TableBuilderOrderedColumn, TableBuilderOrderedColumnResponse>();

            #endregion

            #region Requests

            // Ignored members are not read from the request, so mapping onto an existing
            // TableBuilder keeps their values and a new one leaves them at defaults.
            CreateMap<SaveTableBuilderRequest, TableBuilder>()
                .ForMember(d => d.UpdateDate, o => o.Ignore())
                .ForMember(d => d.Columns, o => o.Ignore())
                .ForMember(d => d.StoredProcedure, o => o.Ignore())
                .ForMember(d => d.OwnerId, o => o.Ignore())
                .ForMember(d => d.UpdatedBy, o => o.Ignore())
                .ForMember(d => d.UpdatedByName, o => o.Ignore())
                .ForMember(d => d.SelectedColumns, o =>
                {
                    o.UseDestinationValue();
                    o.MapFrom(s => s.SelectedColumns);
                });

            #endregion
        }
    }
}
