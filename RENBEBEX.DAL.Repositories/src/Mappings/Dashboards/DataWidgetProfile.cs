/*
 * Registers an AutoMapper mapping from tblDataWidget entity rows to GraphWidgetData.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.DAL.Entities.Dashboards;

namespace RENBEBEX.DAL.Repositories.Mappings.Dashboards
{
    public class DataWidgetProfile : BaseAlriViobaseProfile
    {
        public DataWidgetProfile()
        {
            // lWidgetID supplies Id; other members map by matching names.
            CreateMap <tblDataWidget, GraphWidgetData > ()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lWidgetID));
        }
    }
}
