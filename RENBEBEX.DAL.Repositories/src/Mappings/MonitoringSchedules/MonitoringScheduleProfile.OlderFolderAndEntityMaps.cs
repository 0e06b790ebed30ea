/*
 * Registers AutoMapper maps between data-layer result and entity types and the domain monitoring
 * schedule types, all set up once in the constructor. Each map is created through the base
 * profile's CreateMap overload, which is passed the current method. The folder, folder-item and
 * entity maps are two-way through ReverseMap. The list-result map is one-way only.
 */
namespace RENBEBEX.DAL.Repositories.Mappings.MonitoringSchedules
{
	public class MonitoringScheduleProfile : BaseAlriViobaseProfile
	{
		public MonitoringScheduleProfile()
		{
			this.CreateMap<Results.MonitoringSchedules.MonitoringScheduleFolderResult, BOL.Domain.MonitoringSchedules.MonitoringScheduleFolder>(System.Reflection.MethodBase.GetCurrentMethod())
				.ForMember(s => s.ID, s => s.MapFrom(s => s.lMonitoringScheduleFolderID))
				.ForMember(s => s.Name, s => s.MapFrom(s => s.sFolderName))
				.ForMember(s => s.LastUpdated, s => s.MapFrom(s => s.dtUpdate))
				.ReverseMap();

			// The numeric hierarchy flag becomes a bool by comparing it with 1, so 0, 2 or any
			// other value all give false.
			this.CreateMap<Results.MonitoringSchedules.MonitoringScheduleForFolderResult, BOL.Domain.MonitoringSchedules.MonitoringScheduleFolderItem>(System.Reflection.MethodBase.GetCurrentMethod())
				.ForMember(s => s.bInHierarchy, s => s.MapFrom(s => s.bInAHierarchy == 1))
				.ReverseMap();

			// Numeric codes are cast straight to enums, so an undefined code gives an undefined
			// enum value rather than an error. The reverse direction casts the enums back to
			// nullable bytes and rebuilds Inactive as the negation of IsActive, so both directions
			// stay symmetric. Members marked Ignore are left at their defaults here and have to be
			// filled in elsewhere.
			this.CreateMap<Entities.MonitoringSchedules.MonitoringSchedule, BOL.Domain.MonitoringSchedules.MonitoringSchedule>(System.Reflection.MethodBase.GetCurrentMethod())
				.ForMember(s => s.CreatedByUserId, m => m.Ignore())
				.ForMember(s => s.UpdatedByUserId, m => m.Ignore())
				.ForMember(s => s.StatusState, s => s.MapFrom(s => (BOL.Domain.Enums.Infrastructure.StatusState)s.StatusId))
				.ForMember(s => s.FrequencyUnit, s => s.MapFrom(s => (BOL.Domain.Enums.MonitoringSchedules.HighFrequencyUnit?)s.DataFrequencyUnit))
				.ForMember(s => s.ImportDelayUnit, s => s.MapFrom(s => (BOL.Domain.Enums.MonitoringSchedules.HighFrequencyUnit?)s.ImportDelayUnit))
				.ForMember(s => s.DataUploaded, s => s.MapFrom(s => (BOL.Domain.Enums.MonitoringSchedules.FrequencyOffset)s.InitialOffset))
				.ForMember(s => s.ParentMonitoringScheduleId, s => s.MapFrom(s => s.ParentMonitoringScheduleId))
				.ForMember(s => s.IsActive, s => s.MapFrom(s => s.Inactive == false))
				.ForMember(s => s.MonitoringScheduleSamplingPlanIds, m => m.Ignore())
				.ForMember(s => s.UserInteracted, m => m.Ignore())
				.ForMember(s => s.GridMode, s => s.MapFrom(
					(Entities.MonitoringSchedules.MonitoringSchedule s, BOL.Domain.MonitoringSchedules.MonitoringSchedule s1) =>
					{
						// The flags are checked in priority order, and a null flag counts as
						// false. For example, ManageTestCosts null, ManageSuites true and
						// ManualVariables false gives Suite. If ManageTestCosts is true, it wins
						// whatever the other flags hold.
						if (s.ManageTestCosts.GetValueOrDefault())
						{
							return BOL.Domain.Enums.MonitoringSchedules.GridMode.Variable;
						}
						else if (s.ManageSuites.GetValueOrDefault())
						{
							if (s.ManualVariables.GetValueOrDefault())
							{
								return BOL.Domain.Enums.MonitoringSchedules.GridMode.Test;
							}

							return BOL.Domain.Enums.MonitoringSchedules.GridMode.Suite;
						}
						else
						{
							// This is reached when neither ManageTestCosts nor ManageSuites is
							// true, whether they are false or null.
							return BOL.Domain.Enums.MonitoringSchedules.GridMode.MonitoringSchedule;
						}
					}))
				.ReverseMap()
				.ForMember(s => s.DataFrequencyUnit, s => s.MapFrom(s => (byte?)s.FrequencyUnit))
				.ForMember(s => s.ImportDelayUnit, s => s.MapFrom(s => (byte?)s.ImportDelayUnit))
				.ForMember(s => s.InitialOffset, s => s.MapFrom(s => (byte?)s.DataUploaded))
				.ForMember(s => s.Inactive, s => s.MapFrom(s => !s.IsActive));

			// The list result supplies only a subset of schedule data, so every member it cannot
			// fill is ignored. Active state is derived by negating bInactive. There is no reverse
			// map, so domain schedules cannot be mapped back into this result type.
			this.CreateMap<Results.MonitoringSchedules.usp_MonitoringSchedule_ListBySelection_Result, BOL.Domain.MonitoringSchedules.MonitoringSchedule>(System.Reflection.MethodBase.GetCurrentMethod())
				.ForMember(s => s.MonitoringScheduleId, s => s.MapFrom(s => s.lMonitoringScheduleID))
				.ForMember(s => s.IsActive, s => s.MapFrom(s => !s.bInactive))
				.ForMember(s => s.ParentMonitoringScheduleId, m => m.Ignore())
				.ForMember(s => s.IsAdHoc, s => s.MapFrom(s => s.bAdHoc))
				.ForMember(s => s.MonitoringScheduleSamplingPlanIds, m => m.Ignore())
				.ForMember(s => s.LastUpdated, m => m.Ignore())
				.ForMember(s => s.IsSSIS, m => m.Ignore())
				.ForMember(s => s.EquipmentName, m => m.Ignore())
				.ForMember(s => s.ImportDelayUnit, m => m.Ignore())
				.ForMember(s => s.IsEICA, m => m.Ignore())
				.ForMember(s => s.EICAMonitoringSchedule, m => m.Ignore())
				.ForMember(s => s.DataUploaded, m => m.Ignore())
				.ForMember(s => s.SamplingFrequency, m => m.Ignore())
				.ForMember(s => s.FrequencyUnit, m => m.Ignore())
				.ForMember(s => s.DateDue, m => m.Ignore())
				.ForMember(s => s.CreatedByUserId, m => m.Ignore())
				.ForMember(s => s.UpdatedByUserId, m => m.Ignore())
				.ForMember(s => s.UserInteracted, m => m.Ignore())
				.ForMember(s => s.GridMode, m => m.Ignore());
		}
	}
}
