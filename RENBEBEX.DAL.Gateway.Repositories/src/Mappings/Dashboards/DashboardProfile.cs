/*
 * AutoMapper setup that turns two data-layer forms of a dashboard, the table entity and a query
 * result row, into the domain Dashboard. Each ForMember pairs a domain member with a source column
 * whose name differs. Members not listed are left to AutoMapper's match by name.
 */
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.DAL.Gateway.Entities.Dashboards;
using RENBEBEX.DAL.Gateway.Results.Dashboards;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings.Dashboards
{
    public class DashboardProfile : BaseAlriViobaseProfile
    {
        public DashboardProfile()
        {
            // The owner name is read through the entity's AspNetUsers navigation, so that related
            // user record has to be reachable when this map runs.
            this.CreateMap<tblDashboard, Dashboard>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lDashboardID))
                .ForMember(d => d.Updated, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.OwnerId, o => o.MapFrom(s => s.OwnerUserID))
                .ForMember(d => d.OwnerName, o => o.MapFrom(s => s.AspNetUsers.UserName))
                ;

            // The result row already has flat UserName and UpdateUserName columns, so no
            // navigation is needed. IsEditable is ignored, so this map leaves it unset.
            this.CreateMap<DashboardResult, Dashboard>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lDashboardID))
                .ForMember(d => d.OwnerId, o => o.MapFrom(s => s.OwnerUserID))
                .ForMember(d => d.OwnerName, o => o.MapFrom(s => s.UserName))
                .ForMember(d => d.Updated, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.UpdatedBy, o => o.MapFrom(s => s.UpdateUserName))
                .ForMember(d => d.IsEditable, o => o.Ignore())
                ;
        }
    }
}
