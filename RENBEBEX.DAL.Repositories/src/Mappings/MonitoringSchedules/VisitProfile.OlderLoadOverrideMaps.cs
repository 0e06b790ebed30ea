/*
 * Registers AutoMapper maps that turn stored-procedure result rows from the monitoring-schedule
 * data layer into domain visit objects. Load first adds a map for variable validation rows. It
 * then hands a separately created profile to ApplyGeneralMapping and adds three maps into the
 * domain Visit type, one per result shape: calendar list, selection list and details. Where result
 * columns carry type prefixes, such as dtPlanned or sStatus, MapFrom pairs them with the
 * unprefixed domain member, while the details map relies on matching names for everything except
 * its three ignored collections. Members marked Ignore are left unset by that map.
 */
namespace RENBEBEX.DAL.Repositories.Mappings.MonitoringSchedules
{
    using AutoMapper;

    using BOLVisit = RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
    using DALVisit = RENBEBEX.DAL.Results.MonitoringSchedules.usp_VisitRecord_Details_Result;
    using DALVisitStatus = RENBEBEX.DAL.Results.MonitoringSchedules.usp_VisitRecord_ListBySelection_Result;
    using DALVisitVariableValidation = RENBEBEX.DAL.Results.MonitoringSchedules.usp_VisitRecord_Variables_Validation_Result;
    using DALVisitListByEndDate = RENBEBEX.DAL.Results.MonitoringSchedules.usp_VisitRecord_ListForCalendar_Result;

    /// <summary>
    /// Profile whose Load override defines the visit maps; they are registered on this instance
    /// through this.CreateMap, so they apply wherever this profile is added to an AutoMapper
    /// configuration.
    /// </summary>
    public class VisitProfile : BaseAlriViobaseProfile
    {
        #region Protected Methods

        /// <summary>
        /// Provides profile initialization logic.
        /// </summary>
        protected override void Load()
        {
            // mapperProfile is a different object from this profile. Its only use here is as the
            // argument to ApplyGeneralMapping, and none of the CreateMap calls in this method
            // register on it.
            Profile mapperProfile = CreateProfile();

            //
            // Queries
            //

            // Details - ish
            this.CreateMap<DALVisitVariableValidation, BOLVisit.VariableValidation>()
                .ForMember(dest => dest.LastReading, o => o.MapFrom(s => s.dLastReading))
                .ForMember(dest => dest.NextReading, o => o.MapFrom(s => s.dNextReading));

            // Runs after the validation map and before the Visit maps, and is given mapperProfile
            // rather than this. The selection-list map that follows ignores nearly every checking,
            // sampling, invoicing and collection member, so a Visit built from that result mainly
            // holds its ID, planned date, status and completeness flag. The calendar map likewise
            // fills only the ID, original and planned dates and status explicitly.
            ApplyGeneralMapping(mapperProfile);

            //
            // Queries
            //

            // List By Date
            this.CreateMap<DALVisitListByEndDate, BOLVisit.Visit>()
                .ForMember(dest => dest.VisitRecordID, o => o.MapFrom(s => s.lVisitRecordID))
                .ForMember(dest => dest.OriginalSchedule, o => o.MapFrom(s => s.dtOriginalSchedule))
                .ForMember(dest => dest.Planned, o => o.MapFrom(s => s.dtPlanned))
                .ForMember(dest => dest.Status, o => o.MapFrom(s => s.sStatus))
                .ForMember(dest => dest.VisitPoints, o => o.Ignore());

            // List By Selection
            this.CreateMap<DALVisitStatus, BOLVisit.Visit>()
                .ForMember(dest => dest.VisitRecordID, o => o.MapFrom(s => s.lVisitRecordID))
                .ForMember(dest => dest.Planned, o => o.MapFrom(s => s.dtPlanned))
                .ForMember(dest => dest.Status, o => o.MapFrom(s => s.sStatus))
                .ForMember(dest => dest.CompletenessChecker, o => o.MapFrom(s => s.bCompletenessChecker))
                .ForMember(dest => dest.CheckerNote, o => o.Ignore())
                .ForMember(dest => dest.OriginalSchedule, o => o.Ignore())
                .ForMember(dest => dest.CheckedBy, o => o.Ignore())
                .ForMember(dest => dest.TimeToCheck, o => o.Ignore())
                .ForMember(dest => dest.TimeOnSite, o => o.Ignore())
                .ForMember(dest => dest.CheckingDate, o => o.Ignore())
                .ForMember(dest => dest.Completed, o => o.Ignore())
                .ForMember(dest => dest.SampledBy, o => o.Ignore())
                .ForMember(dest => dest.OfficeNote, o => o.Ignore())
                .ForMember(dest => dest.Guideline, o => o.Ignore())
                .ForMember(dest => dest.ControlLocation, o => o.Ignore())
                .ForMember(dest => dest.AssignedTo, o => o.Ignore())
                .ForMember(dest => dest.TimeToComply, o => o.Ignore())
                .ForMember(dest => dest.Reported, o => o.Ignore())
                .ForMember(dest => dest.Exceeded, o => o.Ignore())
                .ForMember(dest => dest.Posponed, o => o.Ignore())
                .ForMember(dest => dest.ApprovedToInvoice, o => o.Ignore())
                .ForMember(dest => dest.ApprovedToInvoiceBy, o => o.Ignore())
                .ForMember(dest => dest.LabInstructions, o => o.Ignore())
                .ForMember(dest => dest.DemandCode, o => o.Ignore())
                .ForMember(dest => dest.SamplePoints, o => o.Ignore())
                .ForMember(dest => dest.FieldParameters, o => o.Ignore())
                .ForMember(dest => dest.QacParameters, o => o.Ignore())
                .ForMember(dest => dest.BoardReading, o => o.Ignore())
                .ForMember(dest => dest.VisitPoints, o => o.Ignore())
                .ForMember(dest => dest.FieldSampleTypes, o => o.Ignore())
                .ForMember(dest => dest.QACSampleTypes, o => o.Ignore())
                .ForMember(dest => dest.SUPSchedules, o => o.Ignore())
                .ForMember(dest => dest.VisitSamplePoints, o => o.Ignore())
                .ForMember(dest => dest.VisitFieldSampleTypes, o => o.Ignore())
                .ForMember(dest => dest.VisitSampleTemplates, o => o.Ignore())
                .ForMember(dest => dest.Anomalies, o => o.Ignore())
                .ForMember(dest => dest.ElapsedTime, o => o.Ignore());

            // Details - ish
            this.CreateMap<DALVisit, BOLVisit.Visit>()
                .ForMember(dest => dest.VisitPoints, o => o.Ignore())
                .ForMember(dest => dest.FieldSampleTypes, o => o.Ignore())
                .ForMember(dest => dest.VisitSampleTemplates, o => o.Ignore());
        }

        #endregion
    }
}
