/*
 * Registers an AutoMapper map that turns a dashboard widget row into a DashboardWidget, with its
 * key column renamed to Id.
 */
using AutoMapper;
using RENBEBEX.BOL.ClientData.Dashboard;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings
{
    public class DashboardWidgetProfile : BaseAlriViobaseProfile
    {
        public DashboardWidgetProfile()
        {
            CreateMap<tblDashboardWidget, DashboardWidget>()
                .ForMember(x => x.Id, y => y.MapFrom(z => z.lDashboardWidgetId));
        }
    }
}
