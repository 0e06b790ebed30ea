/*
 * Registers AutoMapper maps that turn alias query results and alias entities into domain alias
 * objects, header and column lookup pairs, and resolved headers. Each map renames the prefixed
 * source columns to domain properties, and several also convert types, fill defaults or replace
 * values.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.DAL.Entities.Aliases;
using RENBEBEX.DAL.Results.Aliases;

namespace RENBEBEX.DAL.Repositories.Mappings.Aliases
{
    public class AliasProfile : BaseAlriViobaseProfile
    {
        public AliasProfile()
        {
            // The integer type id is cast straight to the ObjectType enum, and a null object name
            // becomes an empty string.
            CreateMap<AliasConflictResult, BOL.Domain.Aliases.AliasConflict>()
                .ForMember(d => d.IsAlias, o => o.MapFrom(s => s.bAlias))
                .ForMember(d => d.ObjectType, o => o.MapFrom(s => (ObjectType)s.lObjectTypeId))
                .ForMember(d => d.ObjectName, o => o.MapFrom(s => s.sObjectName ?? string.Empty));

            // ImporterName is read through the entity's related tblAutoImport record rather than
            // from a column on the alias row itself.
            CreateMap<tblAlias, BOL.Domain.Aliases.Alias>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lAliasID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sAlias))
                .ForMember(d => d.ImporterId, o => o.MapFrom(s => s.lAutoImportID))
                .ForMember(d => d.ImporterName, o => o.MapFrom(s => s.tblAutoImport.sName))
                .ForMember(d => d.IsDeleted, o => o.MapFrom(s => s.bDeleted));


            // This result has no deleted column, so every alias mapped from it is reported as not
            // deleted.
            CreateMap<AliasResult, BOL.Domain.Aliases.Alias>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lAliasID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sAlias))
                .ForMember(d => d.ImporterId, o => o.MapFrom(s => s.lAutoImportID))
                .ForMember(d => d.IsDeleted, o => o.MapFrom(s => false))
                .ForMember(d => d.FilterDataSourceId, o => o.MapFrom(s => s.lFilterSourceId))
                .ForMember(d => d.FilterUserDefinedValues, o =>
                {
                    // Asks AutoMapper to fill the destination's existing collection instead of
                    // assigning a new one.
                    o.UseDestinationValue();
                    // Always yields five pairs keyed 1 to 5, matching sFilterUDF1 to sFilterUDF5;
                    // null values are kept as they are.
                    o.MapFrom((s, _) => new List<KeyValuePair<int, string>>()
                    {
                        new(1, s.sFilterUDF1),
                        new(2, s.sFilterUDF2),
                        new(3, s.sFilterUDF3),
                        new(4, s.sFilterUDF4),
                        new(5, s.sFilterUDF5),
                    });
                });

            // KeyValuePair has no setters, so the pair is built through its constructor, with the
            // header id as key and the name as value.
            CreateMap<AliasHeaderResult, KeyValuePair<int, string>>()
                .ConstructUsing(s => new(s.lHeaderId, s.sHeaderName));

            CreateMap<MultiColumnAliasResult, BOL.Domain.Aliases.MultiColumnAlias>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lAliasMappingID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sAlias))
                .ForMember(d => d.SamplePointId, o => o.MapFrom(s => s.bResolveSamplePoint ? (int?)-1 : s.lSamplePointID))
                .ForMember(d => d.VariableId, o => o.MapFrom(s => s.bResolveVariable ? (int?)-1 : s.lVariableID))
                .ForMember(d => d.DataSourceId, o => o.MapFrom(s => s.bResolveSource ? (int?)-1 : s.lSourceID))
                .ForMember(d => d.SampleTypeId, o => o.MapFrom(s => s.bResolveSampleType ? (int?)-1 : s.lSampleTypeID))
                .ForMember(d => d.DataQualifierId, o => o.MapFrom(s => s.bResolveDataQualifier ? (int?)-1 : s.lDataQualifierID))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.IsDeleted, o => o.MapFrom(s => s.bDeleted))
                .ForMember(d => d.IsUnmatchedEntry, o => o.MapFrom(s => s.bUnmatchedEntry));

            CreateMap<AliasColumnResult, KeyValuePair<int, string>>()
                .ConstructUsing(s => new(s.lAliasMappingColumnId, s.sColumn));

            CreateMap<ResolvedHeaderResult, BOL.Domain.Aliases.ResolvedHeader>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lHeaderId))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sHeader))
                .ForMember(d => d.IsDeleted, o => o.MapFrom(s => s.bDeleted == 1));
        }
    }
}
