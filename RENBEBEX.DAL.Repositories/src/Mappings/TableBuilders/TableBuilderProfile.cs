/*
 * Registers AutoMapper conversions from table-builder result rows to domain objects. Fields whose
 * names or types differ are mapped explicitly, and the rest rely on AutoMapper matching same-named
 * members.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.TableBuilders;
using RENBEBEX.BOL.Domain.Enums.TableBuilders;
using RENBEBEX.DAL.Results.TableBuilders;
using System.Collections.Generic;

namespace RENBEBEX.DAL.Repositories.Mappings.TableBuilders
{
    public class TableBuilderProfile : BaseAlriViobaseProfile
    {
        public TableBuilderProfile()
        {
            // ConvertUsing replaces member-by-member mapping, so a row becomes an id-name pair;
            // for example, lTableBuilderID 5 with sName "Sales" gives (5, "Sales").
            CreateMap<TableBuilderResult, KeyValuePair<int, string>>().ConvertUsing(s => new KeyValuePair<int, string>(s.lTableBuilderID, s.sName));

            CreateMap<TableBuilderResult, TableBuilder>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lTableBuilderID))
                .ForMember(d => d.OwnerId, o => o.MapFrom(s => s.lOwnerUserID))
                .ForMember(d => d.BaseType, o => o.MapFrom(s => s.BaseName))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.UpdatedBy, o => o.MapFrom(s => s.lUpdateUserID))
                .ForMember(d => d.UpdatedByName, o => o.MapFrom(s => s.UpdateName))
                .ForMember(d => d.TimeSeries, o => o.MapFrom(s => (TimeSeries?)s.yTimeSeriesID))
                .ForMember(d => d.SummaryType, o => o.MapFrom(s => (SummaryType?)s.ySummaryTypeID))
                .ForMember(d => d.StoredProcedure, o => o.MapFrom(s => s.sStoredProcedureName));

            CreateMap<TableBuilderSelectedColumnResult, TableBuilderSelectedColumn>()
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sUserFacingName))
                .ForMember(d => d.ColumnType, o => o.MapFrom(s => (ColumnType)s.yColumnTypeID));

            CreateMap<TableBuilderColumnResult, TableBuilderColumn>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lTableBuilderColumnID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sUserFacingName))
                .ForMember(d => d.ColumnType, o => o.MapFrom(s => (ColumnType)s.yColumnTypeID));

            // With no ForMember calls, these maps depend entirely on identical property names.
            CreateMap<TableBuilderOrderedColumnResult, TableBuilderOrderedColumn>();

            CreateMap<TableBuilderWidgetResult, TableBuilderWidget>()
                .ForMember(d => d.ObjectType, o => o.MapFrom(s => s.lObjectTypeId));

            CreateMap<TableBuilderDeleteErrorResult, TableBuilderDeleteError>();
        }
    }
}
