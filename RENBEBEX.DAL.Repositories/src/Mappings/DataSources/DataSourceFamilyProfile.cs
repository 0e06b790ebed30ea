/*
 * AutoMapper profile that turns data-access results and the family entity into the domain family,
 * a name pair with children, or an id-to-long-name pair. Each source carries the id and status
 * under its own column names, so each map picks the id and casts the integer status to
 * StatusState. A status with no matching enum member still passes through the cast unchecked.
 */
#region

using System.Globalization;
using AutoMapper;
using RENBEBEX.BOL.Domain.DataSources;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.DAL.Results.DataSources;
using DataSourceFamilyEntity = RENBEBEX.DAL.Entities.DataSources.DataSourceFamily;

#endregion

namespace RENBEBEX.DAL.Repositories.Mappings.DataSources;

public class DataSourceFamilyProfile : BaseAlriViobaseProfile
{
    public DataSourceFamilyProfile()
    {
        // Splits the comma-separated id text and drops blank pieces, so "3, ,7" gives 3 and 7; a
        // non-numeric piece makes int.Parse throw and the mapping fail.
        CreateMap<GetDataSourceFamilyWithStatusResult, DataSourceFamily>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lFamilyId))
            .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusId))
            .ForMember(d => d.DataSources, o => o.MapFrom((s, _) => s.sSourceIds.Split(',')
                .Where(x => x.Trim().Length > 0).Select(x => int.Parse(x.Trim(), CultureInfo.InvariantCulture))));

        CreateMap<DataSourceFamilyResult, DataSourceFamily>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lSourceFamilyId))
            .ForMember(d => d.Updated, o => o.MapFrom(s => s.dtUpdate))
            .ForMember(d => d.UpdateUsername, o => o.Ignore())
            .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusId));

        CreateMap<DataSourceFamilyResult, EntityNamePairWithChildren>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lSourceFamilyId))
            .ForMember(d => d.Children, o => o.Ignore());

        // ConstructUsing builds the pair directly because KeyValuePair exposes only read-only
        // properties.
        CreateMap<DataSourceFamilyListResult, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.lSourceFamilyId, s.sLongName));

        // DataSources is ignored here and in the entity map, so families mapped from these sources
        // carry no source ids.
        CreateMap<DataSourceFamilyLoadResult, DataSourceFamily>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lSourceFamilyID))
            .ForMember(d => d.Updated, o => o.MapFrom(s => s.dtUpdate))
            .ForMember(d => d.UpdateUsername, o => o.Ignore())
            .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusID))
            .ForMember(d => d.DataSources, o => o.Ignore());

        CreateMap<DataSourceFamilyEntity, DataSourceFamily>()
            .ForMember(d => d.Id, o => o.MapFrom(s => s.lSourceFamilyID))
            .ForMember(d => d.Updated, o => o.MapFrom(s => s.dtUpdate))
            .ForMember(d => d.UpdateUsername, o => o.Ignore())
            .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusID))
            .ForMember(d => d.DataSources, o => o.Ignore());
    }
}
