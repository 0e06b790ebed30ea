/*
 * Registers AutoMapper maps that turn report access-log results and server-report rows into their
 * reporting domain types.
 */
using AutoMapper;
using RENBEBEX.DAL.Entities.Options;
using RENBEBEX.DAL.Results.Reporting;

namespace RENBEBEX.DAL.Repositories.Mappings.Reports
{
    public class ReportMappingProfile: BaseAlriViobaseProfile
    {
        public ReportMappingProfile()
        {
            CreateMap<ReportAccessLogResult, BOL.Domain.Reporting.ReportAccessLog>()
                .ForMember(d=>d.RequestedDate, o=> o.MapFrom(s=>s.dtRequested));
            // DisplayName is not filled from the source row, so the mapping leaves it untouched.
            CreateMap<tblServerReport, BOL.Domain.Reporting.ServerReport>().ForMember(d=>d.DisplayName, o=> o.Ignore());

        }
    }
}
