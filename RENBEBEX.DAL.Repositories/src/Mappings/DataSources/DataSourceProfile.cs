/*
 * Defines AutoMapper conversions from data-source query results and entities into the domain
 * DataSource, id/name pairs and DuplicateEntity. All maps are registered in the constructor.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.DataSources;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.DAL.Results.DataSources;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using DataSourceEntity = RENBEBEX.DAL.Entities.DataSources.DataSource;

namespace RENBEBEX.DAL.Repositories.Mappings.DataSources
{
    public class DataSourceProfile : BaseAlriViobaseProfile
    {
        public DataSourceProfile()
        {
            // Status is a plain cast of the numeric id to StatusState, so an unlisted number
            // passes through unchecked.
            this.CreateMap<GetDataSourceWithStatusResult, DataSource>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lSourceId))
                .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.lStatusId));

            // ConstructUsing builds the pair directly, e.g. id 7 and name "Main" become key 7,
            // value "Main".
            this.CreateMap<VisitRecordListDataSourceResult, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.lSourceID, s.sName));

            this.CreateMap<DataSourcesListResult, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.lSourceId, s.sName));

            // UpdateUsername is ignored, so it keeps whatever value the destination already holds.
            this.CreateMap<DataSourceEntity, DataSource>()
                .ForMember(d => d.UpdateUsername, o => o.Ignore())
                .ForMember(d => d.Status, o => o.MapFrom(s => (StatusState)s.StatusId))
                .ForMember(d => d.UserDefinedValues, o => {
                    // When mapping onto an existing DataSource, its current list object is reused
                    // rather than replaced.
                    o.UseDestinationValue();
                    // Yields five pairs keyed 1 to 5 from UDF1 to UDF5; empty fields still appear,
                    // with null values.
                    o.MapFrom((s,_) => new List<KeyValuePair<int, string>>
                    {
                        new KeyValuePair<int, string>(1, s.UDF1),
                        new KeyValuePair<int, string>(2, s.UDF2),
                        new KeyValuePair<int, string>(3, s.UDF3),
                        new KeyValuePair<int,string>(4, s.UDF4),
                        new KeyValuePair<int,string>(5,s.UDF5)
                    });
                }
                );

            // The single name fills both LongName and ShortName.
            this.CreateMap<CheckDataSourceNameResult, DuplicateEntity>()
                .ForMember(d => d.ID, o => o.MapFrom(s => s.lSourceID))
                .ForMember(d => d.LongName, o => o.MapFrom(s => s.sName))
                .ForMember(d => d.ShortName, o => o.MapFrom(s => s.sName));
        }
        
    }
}
