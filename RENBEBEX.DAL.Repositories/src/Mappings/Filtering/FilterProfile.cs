/*
 * Defines AutoMapper maps from the custom-filter table rows to the domain filter types, and from
 * filter items to FilterOption entries whose Id, Input, Type and Optgroup are strings. Filters map
 * both ways by id. UDF mappings convert to and from integer-string pairs keyed by UDF id.
 */
using System;
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.Filters;
using RENBEBEX.DAL.Repositories;
using RENBEBEX.DAL.Entities.CustomFiltering;

namespace RENBEBEX.DAL.Repositories.Mappings.Filtering
{
    public class FilterProfile : BaseAlriViobaseProfile
    {
        public FilterProfile()
        {
            // Only the id is renamed. Values, FilterObjectType, Field and UdfId are ignored, so
            // this map leaves them as the new FilterItem sets them.
            CreateMap<tblFilterItem, FilterItem>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lObjectFilterId))
                .ForMember(d => d.Values, o => o.Ignore())
                .ForMember(d => d.FilterObjectType, o => o.Ignore())
                .ForMember(d => d.Field, o => o.Ignore())
                .ForMember(d => d.UdfId, o => o.Ignore())
                ;

            // Optgroup casts ObjectTypeId to Int32 before ToString, so a type whose value is 3
            // gives "3".
            CreateMap<FilterItem, FilterOption>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.FilterObjectType.ToString()))
                .ForMember(d => d.Input, o => o.MapFrom(s => s.Input.ToString()))
                .ForMember(d => d.Type, o => o.MapFrom(s => s.Type.ToString()))
                .ForMember(d => d.Optgroup, o => o.MapFrom(s => ((Int32)s.ObjectTypeId).ToString()))
                ;

            // UDF items use their Field as the option id, where built-in items use
            // FilterObjectType.
            CreateMap<UdfFilterItem, FilterOption>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.Field))
                .ForMember(d => d.Input, o => o.MapFrom(s => s.Input.ToString()))
                .ForMember(d => d.Type, o => o.MapFrom(s => s.Type.ToString()))
                .ForMember(d => d.Optgroup, o => o.MapFrom(s => ((Int32)s.ObjectTypeId).ToString()))
                ;

            // ReverseMap also creates the Filter to tblFilter map, and AutoMapper reverses the Id
            // MapFrom so Id is written back to lFilterId.
            CreateMap<tblFilter, Filter>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lFilterId))
                .ReverseMap();

            // Key becomes lUdfId and Value becomes sValue. lMappingId and lFilterId are ignored,
            // so this map leaves both unset.
            CreateMap<KeyValuePair<Int32, String>, tblFilterUdfMapping>()
                .ConstructUsing(d => new tblFilterUdfMapping() { lUdfId = d.Key, sValue = d.Value })
                .ForMember(d => d.lMappingId, o => o.Ignore())
                .ForMember(d => d.lFilterId, o => o.Ignore());

            // Rebuilds the pair from lUdfId and sValue, dropping the mapping and filter ids.
            CreateMap<tblFilterUdfMapping, KeyValuePair<Int32, String>>()
                .ConstructUsing(d => new KeyValuePair<Int32, String>(d.lUdfId, d.sValue));
        }
    }
}
