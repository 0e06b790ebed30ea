/*
 * Registers maps from visit query results for date ranges and monitoring windows to domain
 * records. The end-of-visit and original-planned dates are renamed, and all other members are
 * matched by name.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using RENBEBEX.DAL.Entities.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.Mappings.MonitoringSchedules
{
    public partial class VisitProfile : BaseAlriViobaseProfile
    {
        public VisitProfile()
        {
            #region DAL -> BOL Mappings

            CreateMap<VisitRecordByDateRangeResult, FilteredVisitRecord>()
                .ForMember(d => d.dtEnd, o => o.MapFrom(s => s.dtEndVisit))
                .ForMember(d => d.dtOrigPlanned, o => o.MapFrom(s => s.dtOriginalPlanned));

            CreateMap<VisitRecordMonitoringWindowResult, VisitRecordMonitoringWindow>()
                .ForMember(d => d.dtEnd, o => o.MapFrom(s => s.dtEnd));
            #endregion
        }
    }
}
