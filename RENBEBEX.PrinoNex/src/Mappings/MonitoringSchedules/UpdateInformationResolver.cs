using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Mappings.MonitoringSchedules
{
    /// <summary>
    /// Gathers the last-change user id, user name and date of a monitoring schedule or schedule folder into the
    /// one UpdateInfo object their responses carry (MonitoringScheduleProfile).
    /// </summary>
    public class UpdateInformationResolver :
        IValueResolver<MonitoringScheduleFolder, object, UpdateInformationResponse>,
        IValueResolver<MonitoringSchedule, object, UpdateInformationResponse>
    {
        public UpdateInformationResponse Resolve(MonitoringScheduleFolder source, object destination, UpdateInformationResponse destMember, ResolutionContext context)
        {
            return new UpdateInformationResponse
            {
                Date = source.UpdateDate,
                UserId = source.UpdateUserId,
                UserName = source.UpdateUsername
            };
        }

        public UpdateInformationResponse Resolve(MonitoringSchedule source, object destination, UpdateInformationResponse destMember, ResolutionContext context)
        {
            return new UpdateInformationResponse
            {
                Date = source.Update,
                UserId = source.UpdateUserId,
                UserName = source.UpdateUsername
            };
        }
    }
}
