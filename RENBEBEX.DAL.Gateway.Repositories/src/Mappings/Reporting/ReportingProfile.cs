using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.DAL.Gateway.Entities.ReportTokens;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings.Reporting
{
    /// <summary>
    ///A AutoMapper <see cref="AutoMapper.Profile"/> which maps object instances of type <see cref="ReportTokenResult"/> to <see cref="ReportToken"/>
    ///</summary>
    public class ReportingProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        ///Create mapping for  <see cref="ReportTokenResult"/>  to <see cref="ReportToken"/>
        ///</summary>
        public ReportingProfile()
        {
            // Id, CreatedDate, UpdatedDate and UpdateUserName do not match their stripped source
            // names, so each is mapped explicitly.
            CreateMap<ReportTokenResult, ReportToken>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lReportTokenId))
                .ForMember(d => d.CreatedDate, o => o.MapFrom(s => s.dtCreated))
                .ForMember(d => d.UpdatedDate, o => o.MapFrom(s => s.dtUpdated))
                .ForMember(d => d.UpdateUserName, o => o.MapFrom(s => s.sUserName))
                .ForMember(d => d.Status, o => o.MapFrom(s => (Status)s.lStatusId))
                .ForMember(d => d.IsDeleted, o => o.MapFrom(s => s.bDeleted));
        }
    }
}
